/*
 * Lets a user map fuse devices read from an XML source (ISkmProtDevice rows shown in dgvFusePTW)
 * to library fuse settings (ETapFuse values edited in two Syncfusion grids). SetFuseCtrl reads
 * every fuse and fills m_Mapping_Dict, either from a saved mapping file or by automatic matching
 * in SkmToEtapFuseMapping. Picking a function in cmbFunctionType rebuilds the device table.
 * Selecting a row looks up its ETapFuse and pushes the values down a cascade of dependent combo
 * cells: standard and AC/DC, manufacturer, model, kV, speed, then size. Closing a drop-down or
 * validating a property cell writes the grid state back into m_Mapping_Dict under the current
 * PTWFuse key, and FuseMapping_Dict hands that dictionary to callers.
 */
using TELTERIX;
using DraleLix;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace VelneNia
{
    public partial class FuseUserConrol : UserControl
    {
        #region Member
        /// <summary>
        /// Set by SetFuseCtrl, whose dataSet then replaces the empty dataset created in the
        /// constructor.
        /// </summary>
        public DataEx dataEx;
        private DataSet dataset;
        /// <summary>
        /// Library query object behind every choice list (GetMfrFuse, GetModelFuse, GetKVMaxFuse,
        /// GetSpeedFuse, GetSizeFuse, GetSizeFuseList), so all cascade steps and the automatic
        /// mapping depend on it.
        /// </summary>
        private NORRITIXData data;
        /// <summary>
        /// Subset of AllSkmFuses for the function chosen in cmbFunctionType. Position n in this
        /// list matches row n of the table and the hidden ID column, and Paste finds devices again
        /// through that IndexID.
        /// </summary>
        private List<ISkmProtDevice> SkmFusesForFunc;
        /// <summary>
        /// Every fuse of every function, in the order ReadAllFuses returns them; the per-function
        /// OccurID counter in SkmToEtapFuseMapping depends on this order.
        /// </summary>
        private List<ISkmProtDevice> AllSkmFuses;
        /// <summary>
        /// Size records for the speed last passed to SetSizeChoiceList(string). The property grid
        /// drop-down handler looks up the chosen size or continuous amp here, so this list must be
        /// filled for the current speed before those cells are changed.
        /// </summary>
        private List<CManagedLibAccFuseSizeData> fuseSizeData;
        /// <summary>
        /// Keyed through PTWFuseEqualityComparer, so a PTWFuse built fresh from a table row finds
        /// the entry stored under a different instance, by whatever fields that comparer compares.
        /// </summary>
        private Dictionary<PTWFuse, ETapFuse> m_Mapping_Dict;
        /// <summary>
        /// Key of the currently selected row, rebuilt on each selection change; while it is null
        /// the drop-down handlers skip writing back into m_Mapping_Dict.
        /// </summary>
        private PTWFuse m_ptwfuse;
        /// <summary>
        /// ETapFuse of the selected row; after each drop-down change it is replaced by a new
        /// snapshot from GetCurrentEtapFuse.
        /// </summary>
        private ETapFuse m_etapfuse;
        private Dictionary<string, string> m_FullyMapped_Dict;
        private Dictionary<string, string> m_PartiallyMapped_Dict;
        private Dictionary<string, string> m_NotMapped_Dict;
        /// <summary>
        /// Progress display given to SetFuseCtrl; ShowProgress is called while the mapping is read
        /// or built, and HideProgress once afterwards.
        /// </summary>
        private NortaNo m_GU;
        /// <summary>
        /// Path of a saved mapping file; when this file exists SetFuseCtrl reads the mapping from
        /// it instead of running the automatic mapping.
        /// </summary>
        private string xmlMapped;
        /// <summary>
        /// Returns the live dictionary rather than a copy, so changes made by a caller are seen by
        /// this control and the reverse.
        /// </summary>
        public Dictionary<PTWFuse, ETapFuse> FuseMapping_Dict
        {
            get
            {
                return m_Mapping_Dict;
            }
        }
        public PTWFuse PtwFuse
        {
            get
            {
                return m_ptwfuse;
            }
        }
        public ETapFuse EtapFuse
        {
            get
            {
                return m_etapfuse;
            }
        }
        /// <summary>
        /// Decides the standard given to fuses whose manufacturer has no entry in the translation
        /// table, and to some fuses not found in the IEC manufacturer list; it must be set before
        /// SetFuseCtrl to affect the automatic mapping.
        /// </summary>
        public bool IsAnsiProject { get; set; }
        #endregion
        /// <summary>
        /// Source XML read by SetFuseCtrl and ReadAllFuses for the function list and for the fuses
        /// of each function.
        /// </summary>
        public string xmlpath = string.Empty;
        /// <summary>
        /// Sort direction for the next click on the column 1 header: true sorts ascending, then
        /// flips, so clicks alternate.
        /// </summary>
        bool m_Asc = true;
        public FuseUserConrol()
        {
            // Must run first, since the setup calls below reach the designer-created grids, combo
            // box and table.
            InitializeComponent();
            SkmFusesForFunc = new List<ISkmProtDevice>();
            AllSkmFuses = new List<ISkmProtDevice>();
            fuseSizeData = new List<CManagedLibAccFuseSizeData>();

            // The comparer decides when two separately built PTWFuse keys are the same entry;
            // lookups from table rows depend on it.
            m_Mapping_Dict = new Dictionary<PTWFuse, ETapFuse>(new PTWFuseEqualityComparer());
            m_FullyMapped_Dict = new Dictionary<string, string>();
            m_PartiallyMapped_Dict = new Dictionary<string, string>();
            m_NotMapped_Dict = new Dictionary<string, string>();
            data = new NORRITIXData();
            dataset = new DataSet();
            // Handlers are wired before any data is bound, so the first value set on
            // cmbFunctionType already builds the device table.
            SetEventhandlers();
            SetDataGrid();
            SetGridSetting();
            // A blank ETapFuse so m_etapfuse is not null before a row is chosen; the event
            // subscription is on this first instance only, and later objects stored in m_etapfuse
            // come without it.
            m_etapfuse = new ETapFuse();
            m_etapfuse.DevMappedChangedEvent += new EventHandler(etapfuse_DevMappedChangedEvent);
        }
        /// <summary>
        /// Runs when the initial ETapFuse raises DevMappedChangedEvent and does nothing.
        /// </summary>
        void etapfuse_DevMappedChangedEvent(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Lays out the header grid: row 1 is a title cell covering columns 1 to 7, row 2 holds
        /// read-only captions, and row 3 holds six exclusive combo cells (standard, AC/DC,
        /// manufacturer, model, max kV, speed). Only standard and AC/DC get fixed choice lists
        /// here; the other four are filled later by the Set*ChoiceList cascade. Exclusive
        /// drop-downs restrict input to the list entries.
        /// </summary>
        public void SetDataGrid()
        {
            GridFontInfo fontinfo = DataExGUHelper.SetBoldFont();
            gridControlFuse.ColWidths.ResizeToFit(GridRangeInfo.Cols(1, 7));
            GridModel model = gridControlFuse.Model;
            model[1, 1].Text = "Fuse";
            // Merging cells (1,1) to (1,7) lets the single "Fuse" caption span the grid width.
            model.CoveredRanges.Add(GridRangeInfo.Cells(1, 1, 1, 7));
            model[1, 1].Font = fontinfo;
            model[1, 1].ReadOnly = true;
            model[1, 1].ReadOnly = true;
            model[1, 1].Clickable = false;
            model[2, 1].Text = "Standard";
            model[2, 2].Text = "AC/DC";
            model[2, 3].Text = "Manufacturer";
            model[2, 4].Text = "Model";
            model[2, 5].Text = "Max KV";
            model[2, 6].Text = "Speed";
            model[2, 0].ReadOnly = true;
            model[2, 1].ReadOnly = true;
            model[2, 2].ReadOnly = true;
            model[2, 3].ReadOnly = true;
            model[2, 4].ReadOnly = true;
            model[2, 5].ReadOnly = true;
            model[2, 6].ReadOnly = true;
            GridStyleInfo style = new GridStyleInfo();
            // The indexer returns the cell's style; setting properties through it changes that
            // cell, which is what the following lines rely on.
            style = model[3, 1];
            style.CellType = GridCellTypeName.ComboBox;
            style.Tag = typeof(Standard);
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            // The entries are the display values of Standard_Dict; ManufacturerChoiceList turns
            // the chosen text back into the enum key with FindKeyFromValue, so the cell text has
            // to be one of these values.
            style.ChoiceList = new StringCollection() { DataExHelper.Standard_Dict[Standard.ANSI], DataExHelper.Standard_Dict[Standard.IEC] };
            style = model[3, 2];
            style.CellType = GridCellTypeName.ComboBox;
            style.ChoiceList = new StringCollection() { DataExHelper.ACDC_Dict[ACDC.AC], DataExHelper.ACDC_Dict[ACDC.DC] };
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            style = model[3, 3];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            style = model[3, 4];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            style = model[3, 5];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            style = model[3, 6];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
        }
        /// <summary>
        /// Lays out the property grid: column 2 holds read-only property names in rows 2 to 8 and
        /// column 3 their values. Size (2,3) and continuous amp (4,3) become exclusive combos
        /// filled from the size records, kV (3,3) and the test row (6,3) stay free text, and the
        /// two TCC rows are disabled so only code sets them. SetStandard later relabels rows 5 and
        /// 6.
        /// </summary>
        public void SetGridSetting()
        {
            GridModel model = gridControlFuseProp.Model;
            GridStyleInfo style = new GridStyleInfo();
            style = model[1, 1];
            style.ReadOnly = true;
            model[1, 1].ReadOnly = false;
            model[1, 1].Clickable = true;
            model[1, 3].Text = "Property Value";
            model[1, 3].ReadOnly = true;
            model[1, 2].Text = "Property Name";
            model[1, 2].ReadOnly = true;
            model[2, 2].Text = "Size";
            model[2, 2].ReadOnly = true;
            model[3, 2].Text = "kV";
            model[3, 2].ReadOnly = true;
            model[4, 2].Text = "Cont. Amp";
            model[4, 2].ReadOnly = true;
            model[5, 2].Text = "Int.kA";
            model[5, 2].ReadOnly = true;
            model[6, 2].Text = "Test PF";
            model[6, 2].ReadOnly = true;
            model[7, 2].Text = "TCC ID (Melting)";
            model[7, 2].ReadOnly = true;
            model[8, 2].Text = "TCC ID (Clearing)";
            model[8, 2].ReadOnly = true;
            // Disabled cells cannot be edited by the user; SetTccM and SetTccC still write them
            // from the size records.
            model[7, 3].Enabled = false;
            model[8, 3].Enabled = false;
            style = model[2, 3];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            style = model[4, 3];
            style.CellType = GridCellTypeName.ComboBox;
            style.DropDownStyle = GridDropDownStyle.Exclusive;
            style = model[3, 3];
            style.ReadOnly = false;
            style = model[6, 3];
            style.ReadOnly = false;
            // Test PF starts at "0", the same placeholder SetSizeChoiceList writes when a record
            // has no value.
            style.Text = "0";
        }
        #region UserEvent Method
        /// <summary>
        /// Writes the standard into header cell (3,1) and, when the text parses as a Standard
        /// member, renames rows 5 and 6: ANSI gives Interrupting and Test PF, any other member
        /// gives Breaking and TRV. Text that does not parse leaves the captions unchanged.
        /// IgnoreReadOnly is switched on only around the renaming because those caption cells were
        /// made read-only in SetGridSetting.
        /// </summary>
        private void SetStandard(string std)
        {

            gridControlFuse[3, 1].Text = std;
            Standard standard;
            if (Enum.TryParse(std, out standard))
            {
                gridControlFuseProp.Model.IgnoreReadOnly = true;
                if (standard == Standard.ANSI)
                {
                    gridControlFuseProp.Model[5, 2].Text = "Interrupting";
                    gridControlFuseProp.Model[6, 2].Text = "Test PF";
                }
                else
                {
                    gridControlFuseProp.Model[5, 2].Text = "Breaking";
                    gridControlFuseProp.Model[6, 2].Text = "TRV";
                }
                gridControlFuseProp.Model.IgnoreReadOnly = false;
            }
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
        /// <summary>
        /// Writes the kV value of the property grid (3,3), which is kept apart from the max kV
        /// combo (3,5) of the header grid.
        /// </summary>
        private void SetKVFuseProp(string kv)
        {
            gridControlFuseProp[3, 3].Text = kv;
        }
        private void SetSpeed(string speed)
        {
            gridControlFuse[3, 6].Text = speed;
        }
        private void SetSize(string size)
        {
            gridControlFuseProp[2, 3].Text = size;
        }
        private void SetContAmp(string size)
        {
            gridControlFuseProp[4, 3].Text = size;
        }
        /// <summary>
        /// Row 5 holds interrupting for ANSI and breaking otherwise, so this setter and SetBreaking
        /// write the same cell.
        /// </summary>
        private void SetInterruptingG(string interupting)
        {
            gridControlFuseProp[5, 3].Text = interupting;
        }
        private void SetBreaking(string value)
        {
            gridControlFuseProp[5, 3].Text = value;
        }
        /// <summary>
        /// Row 6 holds test PF for ANSI and TRV otherwise, so SetTestPF and SetTestTRV write the
        /// same cell.
        /// </summary>
        private void SetTestPF(string value)
        {
            gridControlFuseProp[6, 3].Text = value;
        }
        private void SetTestTRV(string value)
        {
            gridControlFuseProp[6, 3].Text = value;
        }
        private void SetTccM(string tccid)
        {
            gridControlFuseProp[7, 3].Text = tccid;
        }
        private void SetTccC(string tccid)
        {
            gridControlFuseProp[8, 3].Text = tccid;
        }
        /// <summary>
        /// Writes the same melting TCC cell (7,3) as SetTccM.
        /// </summary>
        private void SetTccG(string tccid)
        {
            gridControlFuseProp[7, 3].Text = tccid;
        }
        /// <summary>
        /// Maps the standard and AC/DC display texts back to their enum keys, casts them to the
        /// DraleLix enums and asks the library for matching manufacturers. The cast keeps the
        /// numeric value, so the member it lands on depends on the two enum types having matching
        /// numbers.
        /// </summary>
        private StringCollection ManufacturerChoiceList(string std, string acdcstr)
        {
            StringCollection list = new StringCollection();
            Standard standard = IxnoVex.IDictionaryExtensions.FindKeyFromValue<Standard, string>(DataExHelper.Standard_Dict, std);
            ACDC acdc = IxnoVex.IDictionaryExtensions.FindKeyFromValue<ACDC, string>(DataExHelper.ACDC_Dict, acdcstr);
            List<string> mfrlist = data.GetMfrFuse((DraleLix.Standard)standard, (DraleLix.ACDC)acdc);

            foreach (string mfr in mfrlist)
            {
                list.Add(mfr);
            }
            return list;
        }
        /// <summary>
        /// Replaces the manufacturer choice list and always selects its first entry (null when the
        /// list is empty), dropping the manufacturer shown before; the model, kV and speed setters
        /// instead keep the current value when it is still offered.
        /// </summary>
        private StringCollection SetManufacturerChoiceList(string std, string acdcstr)
        {
            StringCollection list = new StringCollection();
            list = ManufacturerChoiceList(std, acdcstr);
            gridControlFuse.Model[3, 3].ChoiceList = list;
            List<string> mylist = Helper.ConvertCollectionToStringList(list);
            gridControlFuse.Model[3, 3].Text = mylist.FirstOrDefault();
            return list;
        }
        /// <summary>
        /// Models for a manufacturer alone; the grid cascade uses this overload, while the
        /// automatic mapping uses the one that also filters by standard and AC/DC.
        /// </summary>
        private StringCollection ModelChoiceList(string mfr)
        {
            StringCollection list = new StringCollection();
            List<string> mlist = data.GetModelFuse(mfr);
            foreach (string model in mlist)
            {
                list.Add(model);
            }
            return list;
        }
        private StringCollection ModelChoiceList(string std, string acdcstr, string mfr)
        {
            StringCollection list = new StringCollection();
            Standard standard = IxnoVex.IDictionaryExtensions.FindKeyFromValue<Standard, string>(DataExHelper.Standard_Dict, std);
            ACDC acdc = IxnoVex.IDictionaryExtensions.FindKeyFromValue<ACDC, string>(DataExHelper.ACDC_Dict, acdcstr);
            List<string> mlist = data.GetModelFuse((DraleLix.Standard)standard, (DraleLix.ACDC)acdc, mfr);
            foreach (string model in mlist)
            {
                list.Add(model);
            }
            return list;
        }
        /// <summary>
        /// Keeps the current model when the new list still contains it, otherwise takes the first
        /// entry. For example, with model B shown and new list A, B the cell stays B; with new list
        /// A, C it becomes A.
        /// </summary>
        private StringCollection SetModelChoiceList(string mfr)
        {
            StringCollection list = new StringCollection();
            list = ModelChoiceList(mfr);
            List<string> mylist = Helper.ConvertCollectionToStringList(list);
            string blank = GetModel();
            gridControlFuse.Model[3, 4].ChoiceList = list;
            gridControlFuse.Model[3, 4].Text = gridControlFuse.Model[3, 4].ChoiceList.Contains(blank) ? blank : mylist.FirstOrDefault();
            return list;
        }
        /// <summary>
        /// Max kV values offered for one model, converted to a StringCollection for use as a choice
        /// list.
        /// </summary>
        private StringCollection KVChoiceList(string model)
        {
            StringCollection list = new StringCollection();
            List<string> mlist = data.GetKVMaxFuse(model);
            string blank = GetKV();
            foreach (string kv in mlist)
            {
                list.Add(kv);
            }
            return list;
        }
        /// <summary>
        /// Same keep-or-first rule as SetModelChoiceList, for the max kV cell (3,5).
        /// </summary>
        private StringCollection SetKVChoiceList(string model)
        {
            StringCollection list = new StringCollection();
            list = KVChoiceList(model);
            List<string> mylist = Helper.ConvertCollectionToStringList(list);
            string blank = GetKV();

            gridControlFuse.Model[3, 5].ChoiceList = list;
            gridControlFuse.Model[3, 5].Text = gridControlFuse.Model[3, 5].ChoiceList.Contains(blank) ? blank : mylist.FirstOrDefault();


            return list;
        }
        /// <summary>
        /// Speeds offered for a max kV; the library already returns a StringCollection.
        /// </summary>
        private StringCollection SpeedChoiceList(string kvmax)
        {
            StringCollection list = data.GetSpeedFuse(kvmax);
            return list;
        }
        /// <summary>
        /// Same keep-or-first rule, for the speed cell (3,6).
        /// </summary>
        private StringCollection SetSpeedChoiceList(string kvmax)
        {
            StringCollection list = new StringCollection();
            list = SpeedChoiceList(kvmax);
            List<string> mylist = Helper.ConvertCollectionToStringList(list);
            string blank = GetSpeed();

            gridControlFuse.Model[3, 6].ChoiceList = list;
            gridControlFuse.Model[3, 6].Text = gridControlFuse.Model[3, 6].ChoiceList.Contains(blank) ? blank : mylist.FirstOrDefault();
            return list;
        }
        /// <summary>
        /// Fills only the size combo (2,3) with size names for a speed, keeping the current size
        /// when it is still offered. It does not touch fuseSizeData, the continuous amp,
        /// interrupting or TCC cells. LoadEtapData calls it and also assigns the returned list to
        /// the header max kV cell.
        /// </summary>
        private StringCollection SetSizeChoiceList(string speed, string model, string kvmax)
        {
            StringCollection list = new StringCollection();
            List<string> modestr = data.GetKVMaxFuse(GetModel());
            StringCollection maxkvstr = data.GetSpeedFuse(GetKV());
            List<string> sizestr = data.GetSizeFuse(speed);
            string blank = GetFuseSize();
            foreach (string size in sizestr)
            {
                list.Add(size);
            }
            gridControlFuseProp.Model[2, 3].ChoiceList = list;
            gridControlFuseProp.Model[2, 3].Text = gridControlFuseProp.Model[2, 3].ChoiceList.Contains(blank) ? blank : sizestr.FirstOrDefault();
            return list;
        }
        /// <summary>
        /// Full size records for a speed (name, continuous amp, interrupting, TCC ids, test
        /// values).
        /// </summary>
        private CManagedLibAccFuseSizeDataCollection SizeChoiceList(string speed)
        {
            CManagedLibAccFuseSizeDataCollection sizeList = data.GetSizeFuseList(speed);
            return sizeList;
        }
        /// <summary>
        /// Rebuilds fuseSizeData for the speed and fills three combos from it: size (2,3),
        /// continuous amp (4,3) and interrupting (5,3). The lists are built in step from the same
        /// records, so entry i of each belongs to record i. Each cell then keeps its current text
        /// if still offered, otherwise takes the first record's value. Finally, if the chosen size
        /// matches a record, the TCC cells, property kV and test row are filled from that record.
        /// </summary>
        private CManagedLibAccFuseSizeDataCollection SetSizeChoiceList(string speed)
        {
            StringCollection list = new StringCollection();
            StringCollection contampList = new StringCollection();
            StringCollection interuptinList = new StringCollection();
            CManagedLibAccFuseSizeDataCollection sizeList = SizeChoiceList(speed);
            fuseSizeData = null;
            // Replaced rather than cleared; the drop-down handler of the property grid reads this
            // list later to find the record behind a chosen size or amp.
            fuseSizeData = new List<CManagedLibAccFuseSizeData>();
            foreach (CManagedLibAccFuseSizeData sizedata in sizeList)
            {
                fuseSizeData.Add(sizedata);
            }
            CManagedLibAccFuseSizeData fuseWithstandSizeData = fuseSizeData.FirstOrDefault(r => (r.ContinueAmpStr == string.Empty && r.InterruptingkAStr == string.Empty));
            string blank = GetFuseSize();
            string blankContAmp = GetContAmp();
            string blankInterrupting = GetInterrupting();

            // Adding one entry per record to all three lists keeps their positions aligned, which
            // the handlers rely on when they look a record up by size or by continuous amp.
            foreach (CManagedLibAccFuseSizeData sizedata in fuseSizeData)
            {
                list.Add(sizedata.SizeNameStr);
                contampList.Add(sizedata.ContinueAmpStr);
                interuptinList.Add(sizedata.InterruptingkAStr);
            }
            gridControlFuseProp.Model[2, 3].ChoiceList = list;
            gridControlFuseProp.Model[2, 3].Text = gridControlFuseProp.Model[2, 3].ChoiceList.Contains(blank) ? blank : fuseSizeData.Select(r => { return r.SizeNameStr; }).FirstOrDefault();

            gridControlFuseProp.Model[4, 3].ChoiceList = contampList;
            // Each cell keeps or resets on its own, so the three may end up from different
            // records. Example: size S2 and amp 100 shown, new records (S1, 63) and (S2, 80): size
            // stays S2 but the amp becomes 63, the first record's value.
            gridControlFuseProp.Model[4, 3].Text = gridControlFuseProp.Model[4, 3].ChoiceList.Contains(blankContAmp) ? blankContAmp : fuseSizeData.Select(r => { return r.ContinueAmpStr; }).FirstOrDefault();

            gridControlFuseProp.Model[5, 3].ChoiceList = interuptinList;
            gridControlFuseProp.Model[5, 3].Text = gridControlFuseProp.Model[5, 3].ChoiceList.Contains(blankInterrupting) ? blankInterrupting : fuseSizeData.Select(r => { return r.InterruptingkAStr; }).FirstOrDefault();
            // Reads the size cell after it was just set above, so the record found matches the
            // size now shown; with no match the TCC, kV and test cells keep their old text.
            CManagedLibAccFuseSizeData defaultData = fuseSizeData.FirstOrDefault(r => r.SizeNameStr == GetFuseSize());
            if (defaultData != null)
            {
                SetTccC(defaultData.TccClearingStr);
                SetTccM(defaultData.TccMeltingStr);
                // The property kV copies the header max kV, with "0" when that cell is empty.
                gridControlFuseProp.Model[3, 3].Text = string.IsNullOrEmpty(GetKV()) ? "0" : GetKV();
                // ANSI is detected by comparing the header text with the enum name; then the
                // record's test PF is used, otherwise its TRV, each replaced by "0" when empty.
                gridControlFuseProp.Model[6, 3].Text = GetStandard().Equals(Standard.ANSI.ToString("G")) ? (string.IsNullOrEmpty(defaultData.TestPFStr) ? "0" : defaultData.TestPFStr) : (string.IsNullOrEmpty(defaultData.TrvIECStr) ? "0" : defaultData.TrvIECStr);
            }
            return sizeList;
        }
        private string SetInterrupting(string size)
        {
            // Returns the value just written, since an assignment expression yields the assigned
            // value.
            return gridControlFuseProp.Model[5, 3].Text = size;
        }
        /// <summary>
        /// Sets clearing and melting TCC ids to the first id the library offers for a size (null
        /// when none) and returns the melting id.
        /// </summary>
        private string SetTcc(string size)
        {
            List<string> meltTcclist = data.GetTCCMeltFuse(size);
            List<string> clrTcclist = data.GetTCCClrFuse(size);
            gridControlFuseProp[8, 3].Text = clrTcclist.FirstOrDefault();
            return gridControlFuseProp.Model[7, 3].Text = meltTcclist.FirstOrDefault();
        }
        /// <summary>
        /// Reads the component id of the first selected row; the column is found by the name
        /// Helper.GetFuseCol gives, the same name used when building the table.
        /// </summary>
        private string GetPtwDevID()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string devid = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.COMPID)].Value.ToString();
            return devid;
        }
        private string GetPtwMfr()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string mfr = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.MFR)].Value.ToString();
            return mfr;
        }
        /// <summary>
        /// Reads the hidden "ID" column, which holds the row's position n from
        /// FunctionType_SelectionValueChanged; it becomes the OccurID of the lookup key.
        /// </summary>
        private string GetPtwOccurID()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string mfr = dgvFusePTW.SelectedRows[0].Cells["ID"].Value.ToString();
            return mfr;
        }
        /// <summary>
        /// Reads the TYPE column, the same column GetPtwModelType reads.
        /// </summary>
        private string GetPtwModelStr()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string model = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.TYPE)].Value.ToString();
            return model;
        }
        private string GetPtwModelType()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string mfr = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.TYPE)].Value.ToString();
            return mfr;
        }
        /// <summary>
        /// Returns the part before the first comma when the trimmed text contains one, otherwise
        /// the input unchanged (not trimmed). Example: "K5, 200" gives "K5"; " K5 " comes back with
        /// its spaces.
        /// </summary>
        private string GetPtwModelOnly(string ptwmodel)
        {
            string[] parts = ptwmodel.Trim().Split(',');
            if (parts.Count() > 1)
            {
                return parts[0];
            }
            return ptwmodel;
        }
        private string GetPtwModelOnly()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string model = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.TYPE)].Value.ToString();
            return GetPtwModelOnly(model);
        }
        /// <summary>
        /// Returns null when no function is selected, otherwise the selected value as text.
        /// </summary>
        private string GetPtwFunction()
        {
            if (cmbFunctionType.SelectedValue == null)
            {
                return null;
            }
            string function = cmbFunctionType.SelectedValue.ToString();
            return function;
        }
        private string GetPtwDesc()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string desc = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.DESC)].Value.ToString();
            return desc;
        }
        private string GetPtwVoltage()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string volt = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.VOLT)].Value.ToString();
            return volt;
        }
        private string GetPtwContAmp()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string tcc = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.SIZE)].Value.ToString();
            return tcc;
        }
        private string GetPtwInterrpting()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string tcc = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.INTERRUPTIN)].Value.ToString();
            return tcc;
        }

        /// <summary>
        /// Walks PTWFuseSpeed_Dict in enumeration order and returns the first key whose PTWSpeed
        /// text contains the description, or is contained in it, using ContainsCaseInsensitive.
        /// Entries with a null PTWSpeed are skipped and None comes back when nothing matches.
        /// Because either direction counts, the first entry in dictionary order that matches wins;
        /// for example a description "ABC fuse" matches an entry whose text is "ABC" through the
        /// second test.
        /// </summary>
        private PTWFuseSpeed GetPtwSpeed(string ptwdesc)
        {
            PTWFuseSpeed speed = PTWFuseSpeed.None;
            foreach (KeyValuePair<PTWFuseSpeed, SkmToEtapSpeedMap> pair in DataExHelper.PTWFuseSpeed_Dict)
            {
                string ptwspeed = pair.Value.PTWSpeed;
                if (ptwspeed != null)
                {
                    if (ptwspeed.ContainsCaseInsensitive(ptwdesc))
                    {
                        speed = pair.Key;
                        break;
                    }
                    else if (ptwdesc.ContainsCaseInsensitive(ptwspeed))
                    {
                        speed = pair.Key;
                        break;
                    }
                }
            }
            return speed;
        }
        /// <summary>
        /// Same speed lookup, using the description of the first selected row; None when the grid
        /// is null.
        /// </summary>
        private PTWFuseSpeed GetPtwSpeed()
        {
            PTWFuseSpeed speed = PTWFuseSpeed.None;
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return speed;
            }
            string ptwdesc = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.DESC)].Value.ToString();
            speed = GetPtwSpeed(ptwdesc);
            return speed;
        }
        private string GetPtwSize()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string tcc = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.SIZE)].Value.ToString();
            return tcc;
        }
        private string GetPtwTCCNo()
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null)
            {
                return null;
            }
            string tcc = dgvFusePTW.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.TCCNO)].Value.ToString();
            return tcc;
        }
        /// <summary>
        /// String.Contains is case-sensitive, so "IEC gG" gives IEC while "iec gG" falls through to
        /// ANSI, as does any description without the letters.
        /// </summary>
        private Standard GetPTWStandard(string ptwdesc)
        {
            if (ptwdesc.Contains("IEC"))
            {
                return Standard.IEC;
            }
            else
            {
                return Standard.ANSI;
            }
        }
        /// <summary>
        /// Falls back to ANSI when there is no grid, otherwise reads the description of the first
        /// selected row.
        /// </summary>
        private Standard GetPTWStandard(DataGridView datagridview)
        {
            if (datagridview == null || datagridview.SelectedRows == null)
            {
                return Standard.ANSI;
            }
            string ptwdesc = datagridview.SelectedRows[0].Cells[Helper.GetFuseCol(FuseCol.DESC)].Value.ToString();
            return GetPTWStandard(ptwdesc);
        }
        /// <summary>
        /// Cell map used by all getters below: header grid row 3, columns 1 to 6 hold standard,
        /// AC/DC, manufacturer, model, max kV and speed; property grid column 3, rows 2 to 8 hold
        /// size, kV, continuous amp, interrupting or breaking, test PF or TRV, melting TCC and
        /// clearing TCC.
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
        private string GetFuseSize()
        {
            return gridControlFuseProp.Model[2, 3].Text;
        }
        private string GetContAmp()
        {
            return gridControlFuseProp.Model[4, 3].Text;
        }
        /// <summary>
        /// Rows 5 and 6 carry different quantities by standard, so GetInterrupting and GetBreaking,
        /// and GetTRV and GetTestPF, return the same cell text.
        /// </summary>
        private string GetInterrupting()
        {
            return gridControlFuseProp.Model[5, 3].Text;
        }
        private string GetBreaking()
        {
            return gridControlFuseProp.Model[5, 3].Text;
        }
        private string GetTRV()
        {
            return gridControlFuseProp.Model[6, 3].Text;
        }
        private string GetTestPF()
        {
            return gridControlFuseProp.Model[6, 3].Text;
        }
        private string GetTccMelt()
        {
            return gridControlFuseProp.Model[7, 3].Text;
        }
        private string GetTccClr()
        {
            return gridControlFuseProp.Model[8, 3].Text;
        }
        /// <summary>
        /// Joins the melting and clearing TCC ids with a pipe, for example "M1|C1".
        /// </summary>
        private string GetTcc()
        {
            return string.Format("{0}|{1}", GetTccMelt(), GetTccClr());
        }
        /// <summary>
        /// Rebuilds the device table for the function chosen in the combo. Columns are added in a
        /// fixed order because later code reads them by position: Paste reads item 1 (device id)
        /// and item 11 (row index). Column 10 carries the mapping state as text for sorting, and
        /// item 11 stores the row position so a table row can be traced back to SkmFusesForFunc.
        /// </summary>
        private void FunctionType_SelectionValueChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb.SelectedValue == null)
            {
                return;
            }
            // Where keeps the order of AllSkmFuses, so row positions per function follow the same
            // order as the OccurID counter in SkmToEtapFuseMapping.
            SkmFusesForFunc = AllSkmFuses.Where((r => { return r.FunctionName == cb.SelectedValue.ToString(); })).ToList();
            DataTable fuseTable = new DataTable(DataExHelper.GetProtDevTable(ProtDevTable.FUSETABLE));
            fuseTable.Columns.Add(GetColName(FuseCol.IMAGE), typeof(Bitmap)); //0 Image
            fuseTable.Columns.Add(GetColName(FuseCol.COMPID), typeof(string));//1
            fuseTable.Columns.Add(GetColName(FuseCol.MFR), typeof(string));//2
            fuseTable.Columns.Add(GetColName(FuseCol.TYPE), typeof(string));//3
            fuseTable.Columns.Add(GetColName(FuseCol.DESC), typeof(string));//4
            fuseTable.Columns.Add(GetColName(FuseCol.VOLT), typeof(string));//5
            fuseTable.Columns.Add(GetColName(FuseCol.MODEL), typeof(string));//6
            fuseTable.Columns.Add(GetColName(FuseCol.INTERRUPTIN), typeof(string));//7
            fuseTable.Columns.Add(GetColName(FuseCol.SIZE), typeof(string));//8
            fuseTable.Columns.Add(GetColName(FuseCol.TCCNO), typeof(string)); //9
            fuseTable.Columns.Add(GetColName(FuseCol.NULL), typeof(string)); //10
            fuseTable.Columns.Add("ID", typeof(int));//11
            int n = 0;
            string fixdnumber;
            foreach (var fuse in SkmFusesForFunc)
            {
                // Row n is added and then filled by index, so table row n always describes
                // SkmFusesForFunc element n.
                fuseTable.Rows.Add(fuseTable.NewRow());
                Bitmap tempbmp = MappedIcon(fuse);

                fuseTable.Rows[n][0] = tempbmp;
                fuseTable.Rows[n][1] = fuse.DeviceID;
                fuseTable.Rows[n][2] = fuse.ProtFunction.property[GetXmlElemName(FuseCol.MFR)];
                fuseTable.Rows[n][3] = fuse.ProtFunction.property[GetXmlElemName(FuseCol.TYPE)];
                fuseTable.Rows[n][4] = fuse.ProtFunction.property[GetXmlElemName(FuseCol.DESC)];
                fuseTable.Rows[n][5] = DataExHelper.MaxKVConverted(fuse.ProtFunction.property[GetXmlElemName(FuseCol.VOLT)]);
                fuseTable.Rows[n][6] = fuse.ProtFunction.property[GetXmlElemName(FuseCol.MODEL)];
                // Interrupting and size are stored as the number text ConvertInFloat returns when
                // it succeeds, otherwise as read from the XML.
                if (DataExHelper.ConvertInFloat(fuse.ProtFunction.property[GetXmlElemName(FuseCol.INTERRUPTIN)], out fixdnumber))
                {
                    fuseTable.Rows[n][7] = fixdnumber;
                }
                else
                {
                    fuseTable.Rows[n][7] = fuse.ProtFunction.property[GetXmlElemName(FuseCol.INTERRUPTIN)];
                }
                if (DataExHelper.ConvertInFloat(fuse.ProtFunction.property[GetXmlElemName(FuseCol.SIZE)], out fixdnumber))
                {
                    fuseTable.Rows[n][8] = fixdnumber;
                }
                else
                {
                    fuseTable.Rows[n][8] = fuse.ProtFunction.property[GetXmlElemName(FuseCol.SIZE)];
                }
                fuseTable.Rows[n][9] = fuse.ProtFunction.property[GetXmlElemName(FuseCol.TCCNO)];
                // Storing the state name lets the status column be sorted, which the header click
                // handler does.
                fuseTable.Rows[n][10] = MappedIconStr(fuse);
                fuseTable.Rows[n][11] = n;
                // IndexID ties the device to its row position; Paste looks the device up again by
                // DeviceID together with this index.
                SkmFusesForFunc.ElementAt(n).IndexID = n;
                n++;
            }

            // With automatic columns the table's columns are appended after the designer's hidden
            // Column1, so the last two grid columns are "ID" and the state text.
            dgvFusePTW.DataSource = fuseTable;
            dgvFusePTW.Columns[dgvFusePTW.Columns.Count - 1].Visible = false;
            dgvFusePTW.Columns[dgvFusePTW.Columns.Count - 2].Visible = false;
        }
        private void Event_cmbFunctionType_SelectedValueChanged(object sender, EventArgs e)
        {
            FunctionType_SelectionValueChanged(sender, e);
        }
        /// <summary>
        /// Builds a key from the device and the current function and returns the DevMapped name
        /// stored for it, or NotMapped when there is no entry. The key has no OccurID, so whether
        /// it finds an entry depends on which fields PTWFuseEqualityComparer compares.
        /// </summary>
        private string MappedIconStr(ISkmProtDevice fuse)
        {
            PTWFuse ptwFuse = new PTWFuse();
            ptwFuse.PtwDevID = fuse.DeviceID;
            ptwFuse.PtwDevName = fuse.DeviceID;
            ptwFuse.PtwFunction = cmbFunctionType.SelectedValue.ToString();
            ptwFuse.PtwMfr = fuse.ProtFunction.property[GetXmlElemName(FuseCol.MFR)];
            ptwFuse.PtwModel = fuse.ProtFunction.property[GetXmlElemName(FuseCol.MODEL)];
            ptwFuse.PtwType = fuse.ProtFunction.property[GetXmlElemName(FuseCol.TYPE)];
            if (m_Mapping_Dict.ContainsKey(ptwFuse))
            {
                ETapFuse etapFuse = m_Mapping_Dict[ptwFuse];
                switch (etapFuse.DeviceMapped)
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
        /// Builds the same key as MappedIconStr and returns the image for the stored state, or the
        /// empty icon when there is no entry.
        /// </summary>
        private Bitmap MappedIcon(ISkmProtDevice fuse)
        {
            PTWFuse ptwFuse = new PTWFuse();
            ptwFuse.PtwDevID = fuse.DeviceID;
            ptwFuse.PtwDevName = fuse.DeviceID;
            ptwFuse.PtwFunction = cmbFunctionType.SelectedValue.ToString();
            ptwFuse.PtwMfr = fuse.ProtFunction.property[GetXmlElemName(FuseCol.MFR)];
            ptwFuse.PtwModel = fuse.ProtFunction.property[GetXmlElemName(FuseCol.MODEL)];
            ptwFuse.PtwType = fuse.ProtFunction.property[GetXmlElemName(FuseCol.TYPE)];
            Bitmap bmp = VelneNia.Properties.Resources.EmptyIcon;
            if (m_Mapping_Dict.ContainsKey(ptwFuse))
            {
                ETapFuse etapFuse = m_Mapping_Dict[ptwFuse];
                bmp = DataExHelper.GetMappedImage(etapFuse.DeviceMapped);
            }
            return bmp;
        }
        #endregion
        /// <summary>
        /// Column index 1 is the image column (the designer's hidden Column1 is index 0); clicks on
        /// its header sort the bound view by the state text column, alternating ascending and
        /// descending.
        /// </summary>
        private void dgvFusePTW_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                // Programmatic mode stops the grid from sorting the column itself, leaving the
                // order to the DataView sort set below.
                dgvFusePTW.Columns[e.ColumnIndex].SortMode = DataGridViewColumnSortMode.Programmatic;
                if (m_Asc)
                {
                    DataView dv = (dgvFusePTW.DataSource as DataTable).DefaultView;
                    dv.Sort = this.GetColName(FuseCol.NULL) + " ASC";
                    m_Asc = false;
                }
                else
                {
                    DataView dv = (dgvFusePTW.DataSource as DataTable).DefaultView;
                    dv.Sort = this.GetColName(FuseCol.NULL) + " DESC";
                    m_Asc = true;
                }
            }
        }
        private void FuseUserConrol_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Entry point that loads data and must run before the control is used. It stores the paths
        /// and helpers, reads the function list and every fuse, then fills m_Mapping_Dict from the
        /// saved file or by automatic mapping. The combo is bound last, so a device table built
        /// from the new selection can already look up each fuse's mapping state.
        /// </summary>
        internal void SetFuseCtrl(string xml_path, DataEx dataex, NortaNo genUtils, string xml_mapped, string skmPrjName)
        {
            this.xmlpath = xml_path;
            this.dataEx = dataex;
            this.m_GU = genUtils;
            xmlMapped = xml_mapped;
            this.dataset = dataEx.dataSet;
            List<string> fuses = FuseProtXmlReader.ReadFunctionProtFuse(xmlpath);
            AllSkmFuses = ReadAllFuses(fuses);
            // Without a saved mapping file every fuse is mapped automatically.
            if (!System.IO.File.Exists(xmlMapped))
            {
                SkmToEtapFuseMapping(AllSkmFuses);
            }
            else
            {
                m_GU.ShowProgress("Reading From XML File");
                MappedFuseDevReader reader = new MappedFuseDevReader(xmlMapped, skmPrjName);
                try
                {
                    // When the reader reports failure the automatic mapping is used instead; keys
                    // already present are kept, so a duplicate key in the file keeps its first
                    // entry.
                    if (reader.ReadXmlToDict())
                    {
                        foreach (KeyValuePair<PTWFuse, ETapFuse> pair in reader.FuseDict)
                        {
                            if (!m_Mapping_Dict.ContainsKey(pair.Key))
                            {
                                m_Mapping_Dict.Add(pair.Key, pair.Value);
                            }
                        }
                    }
                    else
                    {
                        SkmToEtapFuseMapping(AllSkmFuses);
                    }
                }
                catch
                {
                    SkmToEtapFuseMapping(AllSkmFuses);
                }
            }
            // Hides the progress shown either while reading the file or per fuse during automatic
            // mapping.
            m_GU.HideProgress();
            SetEventhandlers();
            cmbFunctionType.DataSource = fuses;
            cmbFunctionType.DisplayMember = "Value";
        }
        /// <summary>
        /// Concatenates the fuses of every function in the order of the function list; the
        /// per-function occurrence numbering depends on this order.
        /// </summary>
        private List<ISkmProtDevice> ReadAllFuses(List<string> fusefunction)
        {
            List<ISkmProtDevice> allfuses = new List<ISkmProtDevice>();
            foreach (string func in fusefunction)
            {
                FuseProtXmlReader.ReadProtFuse(func, xmlpath);
                allfuses.AddRange(FuseProtXmlReader.ReadProtFuse(func, xmlpath));
            }
            return allfuses;
        }
        /// <summary>
        /// Looks for a translated model under the combined model description first, then under the
        /// model, then under the text before the first '*'. Split always yields at least one part,
        /// so when nothing matches, etapModel is left holding that prefix (or the whole
        /// description) and false is returned. Example: "T1*desc" not found in full tries "T1".
        /// </summary>
        private bool IsContainsKey(string model, string modeldesc, out string etapModel)
        {
            bool iscontain = false;
            etapModel = string.Empty;
            if (DataExHelper.SKMToNORRITIXFuseModelExcel_Dict.ContainsKey(modeldesc))
            {
                etapModel = DataExHelper.SKMToNORRITIXFuseModelExcel_Dict[modeldesc];
                iscontain = true;
            }
            else if (DataExHelper.SKMToNORRITIXFuseModelExcel_Dict.ContainsKey(model))
            {
                etapModel = DataExHelper.SKMToNORRITIXFuseModelExcel_Dict[model];
                iscontain = true;
            }
            else
            {
                string[] mdesc = modeldesc.Split('*');
                if (mdesc.Count() > 0)
                {
                    etapModel = mdesc[0];
                    if (DataExHelper.SKMToNORRITIXFuseModelExcel_Dict.ContainsKey(etapModel))
                    {
                        etapModel = DataExHelper.SKMToNORRITIXFuseModelExcel_Dict[etapModel];
                        iscontain = true;
                    }
                }
            }
            return iscontain;
        }
        /// <summary>
        /// Builds a first mapping for every fuse. It translates manufacturer and model through the
        /// two parallel spreadsheet lists, checks them against the library for ANSI and then IEC,
        /// and then picks kV, speed and size by exact or nearest match. A fuse whose manufacturer
        /// has no translation is NotMapped; a mismatch at kV, speed or size gives PartiallyMapped;
        /// a fuse that finds a size record gives FullyMapped. Each fuse gets an OccurID counting
        /// its position within its function.
        /// </summary>
        private void SkmToEtapFuseMapping(List<ISkmProtDevice> allfuses)
        {
            Dictionary<string, int> occurrence = new Dictionary<string, int>();
            foreach (ISkmProtDevice fuse in allfuses)
            {
                m_GU.ShowProgress("Auto Mapping :" + fuse.DeviceID);
                string mfr = fuse.ProtFunction.property[GetXmlElemName(FuseCol.MFR)];
                string model = fuse.ProtFunction.property[GetXmlElemName(FuseCol.MODEL)];
                string fusetype = fuse.ProtFunction.property[GetXmlElemName(FuseCol.TYPE)];
                string desc = fuse.ProtFunction.property[GetXmlElemName(FuseCol.DESC)];
                // Max kV, interrupting kA and size go through the same converters used when the
                // table is built, so later comparisons use one text form.
                string maxkv = DataExHelper.MaxKVConverted(fuse.ProtFunction.property[GetXmlElemName(FuseCol.VOLT)]);
                string intka = DataExHelper.ConvertInFloat(fuse.ProtFunction.property[GetXmlElemName(FuseCol.INTERRUPTIN)]);
                string size = DataExHelper.ConvertInFloat(fuse.ProtFunction.property[GetXmlElemName(FuseCol.SIZE)]);
                string tcczoneno = fuse.ProtFunction.property[GetXmlElemName(FuseCol.TCCNO)];
                string ptwspeed = GetPtwSpeed(desc).ToString();
                // Combined "type*description" key, tried before the type alone when searching the
                // translation lists.
                string fusemodeldesc = string.Format(fusetype + "*" + desc);
                PTWFuse skmfuse = new PTWFuse();
                skmfuse.PtwDevName = fuse.DeviceID;
                skmfuse.PtwMfr = fuse.ProtFunction.property[GetXmlElemName(FuseCol.MFR)];
                skmfuse.PtwModel = model;
                skmfuse.PtwType = fusetype;
                skmfuse.PtwFunction = fuse.FunctionName;
                skmfuse.PtwMaxKV = size;
                skmfuse.PtwSpeed = ptwspeed;
                skmfuse.IntKA = intka;

                // New mappings start as AC; only the standard is chosen below.
                ETapFuse etapfuse = new ETapFuse();
                etapfuse.Acdc = DataExHelper.ACDC_Dict[ACDC.AC];
                etapfuse.DeviceID = fuse.DeviceID;
                string etapModstr1 = string.Empty;
                string etapmfrstr1 = string.Empty;
                bool isfound = false;
                try
                {
                    // Both WithDuplicates lists are parallel, so index i of the model list and
                    // index i of the manufacturer list describe one translation. FindIndex starts
                    // at i and the ++i moves past the last hit, so every row whose model key
                    // matches is tried until one also matches the manufacturer.
                    for (int i = 0; (i = DataExHelper.SKMToNORRITIXFuseModelExcel_DictWithDuplicates.FindIndex(i, x => x.Key.Trim().Equals(fusemodeldesc))) != -1; ++i)
                    {
                        if (DataExHelper.SKMToNORRITIXFuseMfrExcel_DictWithDuplicates[i].Key.Trim().Equals(mfr.Trim()))
                        {
                            etapmfrstr1 = DataExHelper.SKMToNORRITIXFuseMfrExcel_DictWithDuplicates[i].Value.Trim();
                            etapModstr1 = DataExHelper.SKMToNORRITIXFuseModelExcel_DictWithDuplicates[i].Value.Trim();
                            isfound = true;
                            break;
                        }
                    }
                    // Second pass with the type alone, used only when the combined key found no
                    // row with the same manufacturer.
                    if (!isfound)
                    {
                        for (int i = 0; (i = DataExHelper.SKMToNORRITIXFuseModelExcel_DictWithDuplicates.FindIndex(i, x => x.Key.Trim().Equals(fusetype))) != -1; ++i)
                        {
                            if (DataExHelper.SKMToNORRITIXFuseMfrExcel_DictWithDuplicates[i].Key.Trim().Equals(mfr.Trim()))
                            {
                                etapmfrstr1 = DataExHelper.SKMToNORRITIXFuseMfrExcel_DictWithDuplicates[i].Value.Trim();
                                etapModstr1 = DataExHelper.SKMToNORRITIXFuseModelExcel_DictWithDuplicates[i].Value.Trim();
                                break;
                            }
                        }
                    }
                }
                catch
                {

                }
                // Only manufacturers that have a translation entry go on to library matching; the
                // rest are NotMapped.
                if (DataExHelper.SKMToNORRITIXFuseMfrExcel_Dict.ContainsKey(mfr))
                {

                    etapfuse.Std = Standard.ANSI.ToString("G");
                    // ANSI is tried first: the translated manufacturer must be offered for ANSI/AC
                    // and the translated model offered for that manufacturer.
                    List<string> mfrlist = ManufacturerChoiceList(etapfuse.Std, etapfuse.Acdc).OfType<string>().ToList();
                    bool ismatched = false;
                    StringCollection etapModstrlist = ModelChoiceList(etapfuse.Std, etapfuse.Acdc, etapmfrstr1);
                    if (mfrlist.Contains(etapmfrstr1) && etapModstrlist.Contains(etapModstr1))
                    {
                        ismatched = true;
                    }
                    // When ANSI fails the IEC lists are checked; they replace the ANSI ones only
                    // when both manufacturer and model are found there.
                    if (!ismatched)
                    {
                        List<string> mfrlist1 = ManufacturerChoiceList(Standard.IEC.ToString("G"), etapfuse.Acdc).OfType<string>().ToList();

                        if (mfrlist1.Contains(etapmfrstr1))
                        {
                            StringCollection etapModstrlist1 = ModelChoiceList(Standard.IEC.ToString("G"), etapfuse.Acdc, etapmfrstr1);
                            if (etapModstrlist1.Contains(etapModstr1))
                            {
                                mfrlist = mfrlist1;
                                etapModstrlist = etapModstrlist1;
                                etapfuse.Std = Standard.IEC.ToString("G");
                            }
                        }
                        else
                        {
                            // When IEC does not offer the manufacturer, the standard follows
                            // IsAnsiProject while the ANSI lists stay in use for the checks below.
                            etapfuse.Std = IsAnsiProject ? Standard.ANSI.ToString("G") : Standard.IEC.ToString("G");
                        }
                    }

                    if (mfrlist.Contains(etapmfrstr1))
                    {
                        etapfuse.Mfr = etapmfrstr1;
                        string tempmodel1 = GetPtwModelOnly(model);

                        if (etapModstrlist.Contains(etapModstr1))
                        {
                            etapfuse.Model = etapModstr1;
                            StringCollection etapkvlist = KVChoiceList(etapModstr1);
                            float ptwvolf = -1;
                            // TryParse writes 0 on failure, so an unparsable max kV is treated as
                            // 0 when the nearest value is sought, despite the -1 set above.
                            float.TryParse(maxkv, out ptwvolf);
                            if (etapkvlist.Contains(maxkv))
                            {
                                etapfuse.KV = maxkv;
                            }
                            else
                            {
                                List<float> etapkvf = StringCollectionToFloatList(etapkvlist);
                                // Picks the library kV nearest the fuse's own value and marks the
                                // mapping partial. Example: offered 4.8, 8.25, 15.5 and fuse value
                                // 13.8 give distances 9, 5.55 and 1.7, so 15.5 is chosen.
                                float closet = (from n in etapkvf
                                                select new
                                                {
                                                    n,
                                                    distance = Math.Abs(n - ptwvolf)
                                                }).OrderBy(p => p.distance)
                                                .First().n;
                                etapfuse.KV = closet.ToString();
                                etapfuse.DeviceMapped = DevMapped.PartiallyMapped;
                            }
                            // The speed found from the description selects a list of accepted
                            // library speed names from PTWFuseSpeed_Dict.
                            PTWFuseSpeed speed = GetPtwSpeed(desc);
                            if (DataExHelper.PTWFuseSpeed_Dict.ContainsKey(speed))
                            {
                                SkmToEtapSpeedMap etapSpeed = DataExHelper.PTWFuseSpeed_Dict[speed];
                                List<string> etapspeeds = etapSpeed.EtapSpeed;
                                StringCollection etapspeedlist = SpeedChoiceList(etapfuse.KV);
                                // Takes the first speed offered for the chosen kV that is among
                                // the accepted names; when none is and exactly one speed is
                                // offered, that one is used.
                                string etapspeedstr = etapspeedlist.OfType<string>().ToList().FirstOrDefault(r => etapspeeds.Contains(r));
                                if (etapspeedstr == null && etapspeedlist.Count == 1)
                                {
                                    etapspeedstr = etapspeedlist[0].ToString();
                                }
                                if (etapspeedstr != null)
                                {
                                    etapfuse.Speed = etapspeedstr;
                                    CManagedLibAccFuseSizeDataCollection etapsizelist = SizeChoiceList(etapspeedstr);
                                    List<CManagedLibAccFuseSizeData> sizedatalist = etapsizelist.OfType<CManagedLibAccFuseSizeData>().ToList();
                                    string contamp = size;
                                    string interupt = intka;

                                    // Nearest continuous amp to the fuse size and nearest
                                    // interrupting to its kA are picked independently; the record
                                    // must then carry both. Example: records (63, 50) and (80,
                                    // 100) with size 70 and kA 90 give 63 and 100, no record has
                                    // both, and the mapping is partial.
                                    string closestCont = FindClosestValueInList(sizedatalist.Select(r => { return r.ContinueAmpStr; }).ToList(), contamp);
                                    string closestIntr = FindClosestValueInList(sizedatalist.Select(r => { return r.InterruptingkAStr; }).ToList(), interupt);
                                    CManagedLibAccFuseSizeData sizedata = sizedatalist.FirstOrDefault(r => { return r.ContinueAmpStr == closestCont.ToString() && r.InterruptingkAStr == closestIntr.ToString(); });
                                    if (sizedata != null)
                                    {
                                        etapfuse.size = sizedata.SizeNameStr;
                                        etapfuse.ContAmps = sizedata.ContinueAmpStr;
                                        // The fuse's own interrupting kA wins; only when it is
                                        // empty is the record's value copied into interrupting or
                                        // breaking by standard.
                                        if (string.IsNullOrEmpty(skmfuse.IntKA))
                                        {
                                            CopyInterruptingOrBreakingFromSizeData(etapfuse, sizedata);
                                        }
                                        else
                                        {
                                            etapfuse.Interuptin = skmfuse.IntKA;
                                        }
                                        etapfuse.TccIDClr = sizedata.TccClearingStr;
                                        etapfuse.TccIDMelt = sizedata.TccMeltingStr;
                                        CopyTestPFOrTRVFromSizeData(etapfuse, sizedata);
                                        // All library fields are set here, so the fuse counts as
                                        // fully mapped.
                                        etapfuse.DeviceMapped = DevMapped.FullyMapped;
                                    }
                                    else
                                    {
                                        etapfuse.DeviceMapped = DevMapped.PartiallyMapped;
                                    }
                                }
                                else
                                {
                                    etapfuse.DeviceMapped = DevMapped.PartiallyMapped;
                                }
                            }
                            else
                            {
                                etapfuse.DeviceMapped = DevMapped.PartiallyMapped;
                            }
                        }
                        else
                        {
                            etapfuse.DeviceMapped = DevMapped.PartiallyMapped;
                        }
                    }
                }
                else
                {
                    etapfuse.DeviceMapped = DevMapped.NotMapped;
                    etapfuse.Std = IsAnsiProject ? Standard.ANSI.ToString("G") : Standard.IEC.ToString("G");
                }
                // Counts fuses per function: the first fuse of a function gets OccurID 0, the next
                // 1, and so on. These match the row positions stored in the hidden ID column when
                // that function's table is built.
                if (!occurrence.ContainsKey(fuse.FunctionName))
                {
                    occurrence.Add(fuse.FunctionName, 0);
                }
                skmfuse.OccurID = (occurrence[fuse.FunctionName]++).ToString();
                // An existing key keeps its first mapping; later fuses equal under the comparer
                // are not added.
                if (!m_Mapping_Dict.ContainsKey(skmfuse))
                {
                    m_Mapping_Dict.Add(skmfuse, etapfuse);
                }
            }
        }
        /// <summary>
        /// Links the combo to the table rebuild and the table selection to the grid refresh.
        /// </summary>
        private void SetEventhandlers()
        {
            cmbFunctionType.SelectedValueChanged += new EventHandler(this.Event_cmbFunctionType_SelectedValueChanged);
            dgvFusePTW.SelectionChanged += new EventHandler(this.Event_dgvFusePTW_SelectionChanged);
        }
        /// <summary>
        /// Shows the stored mapping of the newly selected row. The cells are cleared first, so a
        /// row with no mapping shows empty values. The key is built from the row, including its
        /// hidden ID as OccurID, so it matches the keys made during mapping. Each choice list is
        /// rebuilt before its value is set so that the value has a list to belong to, and
        /// SetSizeChoiceList refreshes fuseSizeData for the speed that later drop-downs use.
        /// </summary>
        private void Event_dgvFusePTW_SelectionChanged(object sender, EventArgs e)
        {
            EtapDataNotFound();
            DataGridView dgv = sender as DataGridView;
            if (dgv.SelectedRows == null || cmbFunctionType.SelectedValue == null)
            {
                return;
            }
            if (dgv.SelectedRows.Count > 0)
            {
                m_ptwfuse = new PTWFuse();
                m_ptwfuse.PtwDevName = GetPtwDevID();
                m_ptwfuse.PtwMfr = GetPtwMfr();
                m_ptwfuse.PtwModel = GetPtwModelStr();
                m_ptwfuse.PtwType = GetPtwModelType();
                // The combo is bound to a list of strings, so the selected item's text is the
                // function name.
                m_ptwfuse.PtwFunction = cmbFunctionType.SelectedItem.ToString();
                m_ptwfuse.OccurID = GetPtwOccurID();
                if (m_Mapping_Dict.ContainsKey(m_ptwfuse))
                {
                    ETapFuse fuse = m_Mapping_Dict[m_ptwfuse];
                    // The dictionary entry itself becomes the current ETapFuse, so the property
                    // assignments below change the stored mapping too.
                    m_etapfuse = fuse;
                    SetStandard(fuse.Std);
                    SetAcDc(fuse.Acdc);
                    SetManufacturerChoiceList(GetStandard(), GetACDC());
                    // Each field is reloaded from the fuse's property values before it is shown,
                    // overwriting what the stored object held.
                    fuse.Mfr = fuse.GetFusePropertyValue(NORRITIXFuseXmlProp.MeltingMfr);
                    SetManufacturer(fuse.Mfr);
                    SetModelChoiceList(fuse.Mfr);
                    fuse.Model = fuse.GetFusePropertyValue(NORRITIXFuseXmlProp.MeltingModel);
                    SetModel(fuse.Model);
                    SetKVChoiceList(fuse.Model);
                    fuse.KV = fuse.GetFusePropertyValue(NORRITIXFuseXmlProp.MeltingMaxVoltageIndex);
                    SetKV(fuse.KV);
                    SetSpeedChoiceList(fuse.KV);
                    fuse.Speed = fuse.GetFusePropertyValue(NORRITIXFuseXmlProp.MeltingSpeedID);
                    SetSpeed(fuse.Speed);
                    SetSizeChoiceList(fuse.Speed);
                    fuse.size = fuse.GetFusePropertyValue(NORRITIXFuseXmlProp.MeltingSizeID);
                    SetSize(fuse.size);
                    fuse.ContAmps = fuse.GetFusePropertyValue(NORRITIXFuseXmlProp.MeltingStd);
                    SetContAmp(fuse.ContAmps);
                    fuse.Interuptin = fuse.GetFusePropertyValue(NORRITIXFuseXmlProp.TCCClear);
                    fuse.TestPF = fuse.GetFusePropertyValue(NORRITIXFuseXmlProp.TCCMeltStartVoltage);
                    fuse.TRV = fuse.GetFusePropertyValue(NORRITIXFuseXmlProp.TCCMeltEndVoltage);
                    fuse.Breaking = fuse.GetFusePropertyValue(NORRITIXFuseXmlProp.Breaking);
                    // Fills rows 5 and 6 with interrupting and test PF for ANSI, otherwise
                    // breaking and TRV, replacing what SetSizeChoiceList put there.
                    SetStdInformationFuse(fuse);
                    // An empty stored kV leaves the value SetSizeChoiceList derived from the
                    // header max kV.
                    if (!string.IsNullOrEmpty(fuse.KVFuseProp))
                    {
                        SetKVFuseProp(fuse.KVFuseProp);
                    }
                    // TCC ids are set last, so the stored ids win over the ones taken from the
                    // size record.
                    SetTccC(fuse.TccIDClr);
                    SetTccM(fuse.TccIDMelt);
                }
            }
        }
        /// <summary>
        /// Builds a separate ETapFuse holding the listed fields, so later edits to the copy do not
        /// reach the source.
        /// </summary>
        private ETapFuse CopyEtapFuse(ETapFuse fuse)
        {
            return new ETapFuse()
            {
                Acdc = fuse.Acdc,
                DeviceID = fuse.DeviceID,
                Interuptin = fuse.Interuptin,
                KV = fuse.KV,
                Mfr = fuse.Mfr,
                Model = fuse.Model,
                size = fuse.size,
                Std = fuse.Std,
                TccIDClr = fuse.TccIDClr,
                TccIDMelt = fuse.TccIDMelt,
                Speed = fuse.Speed,
                TestPF = fuse.TestPF,
                TRV = fuse.TRV,
                Breaking = fuse.Breaking,
                KVFuseProp = fuse.KVFuseProp
            };
        }
        #region Methods
        /// <summary>
        /// Same "melting|clearing" text as GetTcc, for callers outside the control.
        /// </summary>
        internal string GetEtapFuseLibData()
        {
            string tcc = string.Format("{0}|{1}", GetTccMelt(), GetTccClr());
            return tcc;
        }
        /// <summary>
        /// Joins standard, AC/DC, manufacturer, model, max kV, speed and size with pipes, seven
        /// fields in that order, for example "ANSI|AC|M|T|15.5|S|10".
        /// </summary>
        internal string GetEtapFuseLibHeader()
        {
            var bldr = new System.Text.StringBuilder();
            GridModel fuse = gridControlFuse.Model;
            GridModel props = gridControlFuseProp.Model;
            bldr.Append(GetStandard());
            bldr.Append("|");
            bldr.Append(GetACDC());
            bldr.Append("|");
            bldr.Append(GetManufacturer());
            bldr.Append("|");
            bldr.Append(GetModel());
            bldr.Append("|");
            bldr.Append(GetKV());
            bldr.Append("|");
            bldr.Append(GetSpeed());
            bldr.Append("|");
            bldr.Append(GetFuseSize());
            return bldr.ToString();
        }
        #endregion
        #region SetHeader
        /// <summary>
        /// Parses every entry and the target, orders by distance to the target and returns the
        /// nearest value as float text. OrderBy is stable, so on a tie the earlier entry wins. Text
        /// that fails to parse counts as 0. Example: "63", "80", "100" with target "70" give
        /// distances 7, 10 and 30, so "63" is returned.
        /// </summary>
        private string FindClosestValueInList(List<string> list, string targetvalue)
        {
            // Convert the strings to floats
            List<float> floatList = StringListToFloatList(list);

            // Convert the target value to a float
            float target = -1;
            float.TryParse(targetvalue, out target);

            // Find the closest value to the target
            float closest = (from n in floatList
                             select new
                             {
                                 n,
                                 distance = Math.Abs(n - target)
                             }).OrderBy(p => p.distance)
                              .FirstOrDefault().n;

            return closest.ToString();
        }
        /// <summary>
        /// TryParse overwrites the preset -1 with 0 when parsing fails, so unparsable entries
        /// become 0 and keep their position in the list.
        /// </summary>
        private List<float> StringListToFloatList(List<string> lists)
        {
            List<float> list = new List<float>();
            float fval;
            foreach (string s in lists)
            {
                fval = -1;
                float.TryParse(s, out fval);
                list.Add(fval);
            }
            return list;
        }
        /// <summary>
        /// Same conversion as StringListToFloatList, for a StringCollection, with unparsable
        /// entries again ending up as 0.
        /// </summary>
        private List<float> StringCollectionToFloatList(StringCollection collection)
        {
            List<float> list = new List<float>();
            float fval;
            foreach (string s in collection)
            {
                fval = -1;
                float.TryParse(s, out fval);
                list.Add(fval);
            }
            return list;
        }
        private string GetColName(FuseCol fusecol)
        {
            return Helper.GetFuseCol(fusecol);
        }
        /// <summary>
        /// Maps a column enum to the XML property name used to read that value from
        /// ProtFunction.property.
        /// </summary>
        private string GetXmlElemName(FuseCol fusecol)
        {
            FuseCol firstEnum = fusecol;
            DataExHelper.GetFuseXmlElem(firstEnum);
            return DataExHelper.GetFuseXmlElem(firstEnum);
        }
        /// <summary>
        /// Fills the grids from a stored record. The whole library data string first goes to the
        /// melting TCC cell, then the pipe-split header is checked with CheckLibHeader and the
        /// grids are cleared if it fails. Each field is taken only when the split produced that
        /// many parts, otherwise empty text. The manufacturer and model choice lists are rebuilt
        /// right after the values they depend on, so later fields find their lists filled.
        /// </summary>
        private void LoadEtapData(SklordeLinProtDev data)
        {
            SetTccG(data.NorritixFuseLibData);
            string[] libheaderdata = data.LibHeaderData.Trim().Split('|');
            if (!DataExHelper.CheckLibHeader(libheaderdata))
            {
                EtapDataNotFound();
                return;
            }
            GridModel fuse = gridControlFuse.Model;
            GridModel props = gridControlFuseProp.Model;
            fuse[3, 1].Text = libheaderdata.Count() > 0 ? libheaderdata[0] : string.Empty;
            fuse[3, 2].Text = libheaderdata.Count() > 1 ? libheaderdata[1] : string.Empty;
            SetManufacturerChoiceList(GetStandard(), GetACDC());
            fuse[3, 3].Text = libheaderdata.Count() > 2 ? libheaderdata[2] : string.Empty;
            SetModelChoiceList(GetManufacturer());
            fuse[3, 4].Text = libheaderdata.Count() > 3 ? libheaderdata[3] : string.Empty;
            props[2, 3].Text = libheaderdata.Count() > 4 ? libheaderdata[4] : string.Empty;
            props[4, 3].Text = libheaderdata.Count() > 5 ? libheaderdata[5] : string.Empty;
            fuse[3, 5].ChoiceList = SetSizeChoiceList(GetSpeed(), string.Empty, string.Empty);
            fuse[3, 5].Text = libheaderdata.Count() > 6 ? libheaderdata[6] : string.Empty;
            // Library data holds property kV, row 5 and row 6 values in that order,
            // pipe-separated.
            string[] libData = data.NorritixFuseLibData.Trim().Split('|');
            props[3, 3].Text = libData.Count() > 0 ? libData[0] : string.Empty;
            props[5, 3].Text = libData.Count() > 1 ? libData[1] : string.Empty;
            props[6, 3].Text = libData.Count() > 2 ? libData[2] : string.Empty;
        }
        /// <summary>
        /// Clears the header standard, AC/DC, manufacturer, model and max kV cells along with the
        /// last three's choice lists, and property rows 3 to 8. The speed cell and the size cell
        /// (2,3) are left as they are.
        /// </summary>
        private void EtapDataNotFound()
        {
            GridModel fuse = gridControlFuse.Model;
            GridModel props = gridControlFuseProp.Model;
            fuse[3, 1].Text = null;
            fuse[3, 2].Text = null;
            fuse[3, 3].ChoiceList = null;
            fuse[3, 3].Text = null;
            fuse[3, 4].ChoiceList = null;
            fuse[3, 4].Text = null;
            fuse[3, 5].ChoiceList = null;
            fuse[3, 5].Text = null;
            props[3, 3].Text = null;
            props[4, 3].Text = null;
            props[5, 3].Text = null;
            props[6, 3].Text = null;
            props[7, 3].Text = null;
            props[8, 3].Text = null;
        }
        /// <summary>
        /// Rebuilds the cascade only when the standard cell has a value, since the manufacturer
        /// list needs both standard and AC/DC.
        /// </summary>
        private void AcDcCellChanged(string acdc)
        {
            bool isvalid = (gridControlFuse.Model[3, 1].CellValue == null || string.IsNullOrEmpty(gridControlFuse.Model[3, 1].CellValue.ToString()));
            if (!isvalid)
            {
                string std = gridControlFuse.Model[3, 1].CellValue.ToString();
                SetFuseEtapData(std, acdc);
            }
        }
        /// <summary>
        /// Counterpart of AcDcCellChanged: rebuilds only when the AC/DC cell already has a value.
        /// </summary>
        private void StandardCellChanged(string std)
        {
            bool isvalid = (gridControlFuse.Model[3, 2].CellValue == null || string.IsNullOrEmpty(gridControlFuse.Model[3, 2].CellValue.ToString()));
            if (!isvalid)
            {
                string acdc = gridControlFuse.Model[3, 2].CellValue.ToString();
                SetFuseEtapData(std, acdc);
            }
        }
        /// <summary>
        /// Each step reads the value the previous step left in its cell, so the order manufacturer,
        /// model, kV, speed, size must be kept.
        /// </summary>
        private void SetFuseEtapData(string std, string acdc)
        {
            SetManufacturerChoiceList(std, acdc);
            SetModelChoiceList(GetManufacturer());
            SetKVChoiceList(GetModel());
            SetSpeedChoiceList(GetKV());
            SetSizeChoiceList(GetSpeed());
        }
        #endregion
        /// <summary>
        /// Handles a closed drop-down in header row 3. Empty text is ignored. The chosen value is
        /// written, then every list downstream of that column is rebuilt from the values now shown.
        /// Example: a new model rebuilds the kV list, then the speed list for the kV kept or
        /// chosen, then the size list for that speed. The grid state is then saved as a new
        /// ETapFuse under the current key.
        /// </summary>
        private void gridControlFuse_CurrentCellCloseDropDown_1(object sender, PopupClosedEventArgs e)
        {
            GridControl mygridcontrol = sender as GridControl;
            GridCurrentCell cCell = mygridcontrol.CurrentCell;
            string cValueMember = mygridcontrol[cCell.RowIndex, cCell.ColIndex].ValueMember;
            int row = cCell.RowIndex;
            int col = cCell.ColIndex;
            GridComboBoxCellRenderer combobox = (GridComboBoxCellRenderer)cCell.Renderer;
            if (combobox == null)
            {
                return;
            }
            if (combobox.ControlText == string.Empty)
            {
                return;
            }
            if (row == 3)
            {
                switch (col)
                {
                    case 1:
                        string ctrlstd = combobox.ControlText;
                        SetStandard(ctrlstd);
                        StandardCellChanged(ctrlstd);
                        break;
                    case 2:
                        string ctrlacdc = combobox.ControlText;
                        SetAcDc(ctrlacdc);
                        AcDcCellChanged(ctrlacdc);
                        break;
                    case 3:
                        string ctrlmfr = combobox.ControlText;
                        SetManufacturer(ctrlmfr);
                        SetModelChoiceList(ctrlmfr);
                        SetKVChoiceList(GetModel());
                        SetSpeedChoiceList(GetKV());
                        SetSizeChoiceList(GetSpeed());
                        break;
                    case 4:
                        string ctrlmodel = combobox.ControlText;
                        SetModel(ctrlmodel);
                        SetKVChoiceList(ctrlmodel);
                        SetSpeedChoiceList(GetKV());
                        SetSizeChoiceList(GetSpeed());
                        break;
                    case 5:
                        string ctrlkv = combobox.ControlText;
                        SetKV(ctrlkv);
                        SetSpeedChoiceList(ctrlkv);
                        SetSizeChoiceList(GetSpeed());
                        break;
                    case 6:
                        string ctrlspeed = combobox.ControlText;
                        SetSpeed(ctrlspeed);
                        SetSizeChoiceList(GetSpeed());
                        break;
                }
                // Stores a fresh snapshot, adding the key if it is new and replacing the entry
                // otherwise.
                if (m_ptwfuse != null)
                {
                    m_etapfuse = GetCurrentEtapFuse();
                    if (!m_Mapping_Dict.ContainsKey(m_ptwfuse))
                    {
                        m_Mapping_Dict.Add(m_ptwfuse, m_etapfuse);
                    }
                    else
                    {
                        m_Mapping_Dict[m_ptwfuse] = m_etapfuse;
                    }
                }
            }
        }
        /// <summary>
        /// Snapshot of both grids as a new ETapFuse. ANSI (the "g" and "G" formats give the same
        /// enum name) fills interrupting and test PF from rows 5 and 6; any other standard fills
        /// breaking and TRV from the same rows. DeviceID and KVFuseProp are not set here.
        /// </summary>
        private ETapFuse GetCurrentEtapFuse()
        {
            ETapFuse fuse = new ETapFuse();
            fuse.Mfr = GetManufacturer();
            fuse.Model = GetModel();
            fuse.Acdc = GetACDC();
            fuse.Std = GetStandard();
            fuse.KV = GetKV();
            fuse.size = GetFuseSize();
            fuse.Speed = GetSpeed();
            fuse.TccIDClr = GetTccClr();
            fuse.TccIDMelt = GetTccMelt();
            fuse.ContAmps = GetContAmp();
            if (fuse.Std.Equals(Standard.ANSI.ToString("g")))
            {
                fuse.Interuptin = GetInterrupting();
                fuse.TestPF = GetTestPF();
            }
            else
            {
                fuse.TRV = GetTRV();
                fuse.Breaking = GetBreaking();
            }
            return fuse;
        }
        /// <summary>
        /// Handles a closed drop-down in the property grid, only while the header standard parses
        /// as a Standard member. A chosen size finds its record by name; a chosen continuous amp
        /// finds the first record with that amp, so two sizes with the same amp resolve to the
        /// earlier one. Either way the other cell, rows 5 and 6, the property kV and both TCC ids
        /// follow that record, and the snapshot is stored as in the header handler.
        /// </summary>
        private void gridControlFuseProp_CurrentCellCloseDropDown(object sender, PopupClosedEventArgs e)
        {
            GridControl mygridcontrol = sender as GridControl;
            GridCurrentCell cCell = mygridcontrol.CurrentCell;
            string cValueMember = mygridcontrol[cCell.RowIndex, cCell.ColIndex].ValueMember;
            int row = cCell.RowIndex;
            int col = cCell.ColIndex;
            GridComboBoxCellRenderer combobox = (GridComboBoxCellRenderer)cCell.Renderer;
            if (combobox == null)
            {
                return;
            }
            if (combobox.ControlText == string.Empty)
            {
                return;
            }
            Standard standard;
            if (Enum.TryParse(GetStandard(), out standard))
            {
                if (row == 2)
                {
                    switch (col)
                    {
                        case 3:
                            string size = combobox.ControlText;
                            SetSize(size);
                            CManagedLibAccFuseSizeData sizedata = fuseSizeData.FirstOrDefault(r => { return r.SizeNameStr == size; });
                            SetContAmp(sizedata.ContinueAmpStr);
                            SetStdInformationFuse(sizedata);
                            SetKVFuseProp(GetKV());
                            SetTccM(sizedata.TccMeltingStr);
                            SetTccC(sizedata.TccClearingStr);
                            break;
                    }
                }
                else if (row == 4)
                {
                    switch (col)
                    {
                        case 3:
                            string contamp = combobox.ControlText;
                            SetContAmp(contamp);
                            CManagedLibAccFuseSizeData contampdata = fuseSizeData.FirstOrDefault(r => { return r.ContinueAmpStr == contamp; });
                            SetSize(contampdata.SizeNameStr);
                            SetStdInformationFuse(contampdata);
                            SetKVFuseProp(GetKV());
                            SetTccM(contampdata.TccMeltingStr);
                            SetTccC(contampdata.TccClearingStr);
                            break;
                    }
                }
                if (m_ptwfuse != null)
                {
                    m_etapfuse = GetCurrentEtapFuse();
                    if (!m_Mapping_Dict.ContainsKey(m_ptwfuse))
                    {
                        m_Mapping_Dict.Add(m_ptwfuse, m_etapfuse);
                    }
                    else
                    {
                        m_Mapping_Dict[m_ptwfuse] = m_etapfuse;
                    }
                }
            }
        }
        /// <summary>
        /// Copies one ETapFuse onto every selected row. Each row's device is found through its id
        /// and hidden index, and its key is built with that index as OccurID, matching the keys of
        /// the automatic mapping. Every row gets its own clone, so later edits to one row do not
        /// change the others, and any existing entry is overwritten.
        /// </summary>
        public void Paste(PTWFuse ptw_fuse, ETapFuse etap_fuse)
        {
            if (dgvFusePTW == null || dgvFusePTW.SelectedRows == null || dgvFusePTW.SelectedRows.Count == 0)
            {
                return;
            }
            DataGridViewSelectedRowCollection collection = dgvFusePTW.SelectedRows;
            foreach (DataGridViewRow row in collection)
            {
                DataRowView rv = row.DataBoundItem as DataRowView;
                DataRow rw = rv.Row;
                var relayid = rw.ItemArray[1].ToString();
                PTWFuse cpyptwfuse = new PTWFuse();
                int indexID = (int)rw.ItemArray[11];
                ISkmProtDevice cpyptwprot = SkmFusesForFunc.SingleOrDefault(r => { return r.ProtFunction.name == cmbFunctionType.SelectedValue.ToString() && r.DeviceID == relayid && r.IndexID == indexID; });
                cpyptwfuse.PtwDevName = cpyptwprot.DeviceID;
                cpyptwfuse.PtwFunction = cpyptwprot.ProtFunction.name;
                cpyptwfuse.PtwMfr = cpyptwprot.ProtFunction.property[GetXmlElemName(FuseCol.MFR)];
                cpyptwfuse.PtwModel = cpyptwprot.ProtFunction.property[GetXmlElemName(FuseCol.MODEL)];
                cpyptwfuse.PtwType = cpyptwprot.ProtFunction.property[GetXmlElemName(FuseCol.TYPE)];
                ETapFuse cpyetapfuse = (ETapFuse)etap_fuse.Clone();
                cpyptwfuse.OccurID = indexID.ToString();
                m_Mapping_Dict[cpyptwfuse] = cpyetapfuse;
            }
            // Deselecting and reselecting the first selected row raises SelectionChanged again,
            // which reloads the grids with the pasted values.
            int rindex = dgvFusePTW.SelectedRows[0].Index;
            dgvFusePTW.Rows[rindex].Selected = false;
            dgvFusePTW.Rows[rindex].Selected = true;
        }
        public void SaveFuseChanges()
        {
        }
        /// <summary>
        /// Writes a typed value in column 3 straight into the stored ETapFuse of the current row:
        /// row 5 goes to interrupting (ANSI) or breaking, row 3 to the property kV, row 6 to test
        /// PF (ANSI) or TRV. PtwFuse returns m_ptwfuse, so each pair of assignments writes the same
        /// entry. Nothing is written when the row has no mapping.
        /// </summary>
        private void gridControlFuseProp_CurrentCellValidateString(object sender, GridCurrentCellValidateStringEventArgs e)
        {
            GridControl mygridcontrol = sender as GridControl;
            GridCurrentCell cCell = mygridcontrol.CurrentCell;
            string cellText = e.Text;
            int row = cCell.RowIndex;
            int col = cCell.ColIndex;
            if (col == 3)
            {
                string gridText = e.Text;
                if (this.PtwFuse != null && m_Mapping_Dict.ContainsKey(this.PtwFuse))
                {
                    if (row == 5)
                    {
                        if (GetStandard().Equals(Standard.ANSI.ToString("G")))
                        {
                            m_Mapping_Dict[this.PtwFuse].Interuptin = gridText;
                            m_Mapping_Dict[m_ptwfuse].Interuptin = gridText;
                        }
                        else
                        {
                            m_Mapping_Dict[this.PtwFuse].Breaking = gridText;
                            m_Mapping_Dict[m_ptwfuse].Breaking = gridText;
                        }
                    }
                    else if (row == 3)
                    {
                        m_Mapping_Dict[this.PtwFuse].KVFuseProp = gridText;
                        m_Mapping_Dict[m_ptwfuse].KVFuseProp = gridText;
                    }
                    else if (row == 6)
                    {
                        if (GetStandard().Equals(Standard.ANSI.ToString("G")))
                        {
                            m_Mapping_Dict[this.PtwFuse].TestPF = gridText;
                            m_Mapping_Dict[m_ptwfuse].TestPF = gridText;
                        }
                        else
                        {
                            m_Mapping_Dict[this.PtwFuse].TRV = gridText;
                            m_Mapping_Dict[m_ptwfuse].TRV = gridText;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Fills rows 5 and 6 from either source. For an ETapFuse its own standard decides; for a
        /// size record the header standard decides, and the record's interrupting kA serves as
        /// interrupting for ANSI and as breaking otherwise.
        /// </summary>
        private void SetStdInformationFuse(object data)
        {
            if (data is ETapFuse)
            {
                if (((ETapFuse)data).Std.Equals(Standard.ANSI.ToString("g")))
                {
                    this.SetTestPF(((ETapFuse)data).TestPF);
                    this.SetInterrupting(((ETapFuse)data).Interuptin);
                }
                else
                {
                    this.SetTestTRV(((ETapFuse)data).TRV);
                    this.SetBreaking(((ETapFuse)data).Breaking);
                }
            }
            else if (data is CManagedLibAccFuseSizeData)
            {
                if (GetStandard().Equals(Standard.ANSI.ToString("g")))
                {
                    this.SetTestPF(((CManagedLibAccFuseSizeData)data).TestPFStr);
                    this.SetInterrupting(((CManagedLibAccFuseSizeData)data).InterruptingkAStr);
                }
                else
                {
                    this.SetTestTRV(((CManagedLibAccFuseSizeData)data).TrvIECStr);
                    this.SetBreaking(((CManagedLibAccFuseSizeData)data).InterruptingkAStr);
                }
            }
        }
        /// <summary>
        /// Copies by the target's standard: for IEC it takes interrupting and test PF, for any
        /// other value breaking and TRV.
        /// </summary>
        private void CopyTestStdInformationFromOtherFuse(ETapFuse copyTofuse, ETapFuse copyFromfuse)
        {
            if (copyTofuse.Std.Equals(Standard.IEC.ToString("g")))
            {
                copyTofuse.Interuptin = copyFromfuse.Interuptin;
                copyTofuse.TestPF = copyFromfuse.TestPF;
            }
            else
            {
                copyTofuse.Breaking = copyFromfuse.Breaking;
                copyTofuse.TRV = copyFromfuse.TRV;
            }
        }
        /// <summary>
        /// Clears both test values, then fills only TRV for IEC or only test PF otherwise; a
        /// standard that is neither name is handled as the non-IEC case.
        /// </summary>
        private void CopyTestPFOrTRVFromSizeData(ETapFuse fuse, CManagedLibAccFuseSizeData sizedata)
        {
            fuse.TRV = string.Empty;
            fuse.TestPF = string.Empty;
            if (fuse.Std.Equals(Standard.IEC.ToString("g")))
            {
                fuse.TRV = sizedata.TrvIECStr;
            }
            else
            {
                fuse.TestPF = sizedata.TestPFStr;
            }
        }
        /// <summary>
        /// Same pattern for interrupting and breaking: IEC gets breaking from the record's
        /// interrupting kA, any other standard gets interrupting.
        /// </summary>
        private void CopyInterruptingOrBreakingFromSizeData(ETapFuse fuse, CManagedLibAccFuseSizeData sizedata)
        {
            fuse.Breaking = string.Empty;
            fuse.Interuptin = string.Empty;
            if (fuse.Std.Equals(Standard.IEC.ToString("g")))
            {
                fuse.Breaking = sizedata.InterruptingkAStr;
            }
            else
            {
                fuse.Interuptin = sizedata.InterruptingkAStr;
            }
        }
    }
}
