// Own code for the cable manager: the constructor and layout (InitializeComponent) are absent from the
// files, so this is the plainest working form built from what the dialog's methods use: the cable table
// (one column a CableManagerTblColumns value), the grid (one filter column a field, in declared order,
// bound to the table column of the same index), the tabs (CableManagerTabPages), the edit-mode controls
// and the option boxes; header texts are the column names.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MelraTo;

namespace DALVIVAN
{
    /// <summary>The edit-record tabs whose data a CableManagerData keeps loaded (LoadedCableData, 9 flags).</summary>
    public enum EditCableRecordTabEnum
    {
        cableTab, grdTab, loadTab, sizeTab, shockTab, summaryTab, impedanceTab
    }

    public partial class CableManagerDlg
    {
        private CheckBox chkEditMode;
        private PictureBox pboxEditMode;
        private Label lblMode;

        /// <summary>The selected tab the grid's headers and filters were last built for (-1: none yet).</summary>
        private int m_lSubMenuIndex = -1;

        /// <summary>Whether the grid is in edit mode (the edit-mode check box).</summary>
        private bool EditMode
        {
            get { return this.chkEditMode.Checked; }
        }

        public CableManagerDlg()
        {
            this.InitializeComponent();
            this.InitializeColumnCodes();
            this.CableDataById = new System.Collections.Generic.Dictionary<uint, CableManagerData>();
            this.ExcludedIds = new System.Collections.Generic.List<int>();
            this.UpdateControlStates();
            this.RebuildHeadersForSelection();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                this.DisposeComponents();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CableDataSet = new DataSet("CableManager");
            this.CableTable = this.CableDataSet.Tables.Add("Cables");
            foreach (string name in Enum.GetNames(typeof(CableManagerTblColumns)))
                this.CableTable.Columns.Add(name, typeof(string));
            this.CableTable.Columns[(int)CableManagerTblColumns.COLUMN_CMC_IID].DataType = typeof(uint);
            this.CableTable.Columns[49].DataType = typeof(bool);
            this.CableTable.Columns[49].DefaultValue = false;
            this.CableBindingSource = new BindingSource(this.components);
            this.CableBindingSource.DataSource = this.CableTable;
            this.CableGrid = new CCableManagerDataGridView();
            this.CableGrid.AutoGenerateColumns = false;
            this.CableGrid.AllowUserToAddRows = false;
            this.CableGrid.ReadOnly = true;
            this.CableGrid.Name = "CableGrid";
            this.CableGrid.Dock = DockStyle.Fill;
            this.GridColumn001 = this.AddGridColumn(0);
            this.GridColumn002 = this.AddGridColumn(1);
            this.GridColumn003 = this.AddGridColumn(2);
            this.GridColumn004 = this.AddGridColumn(3);
            this.GridColumn005 = this.AddGridColumn(4);
            this.GridColumn006 = this.AddGridColumn(5);
            this.GridColumn007 = this.AddGridColumn(6);
            this.GridColumn008 = this.AddGridColumn(7);
            this.GridColumn009 = this.AddGridColumn(8);
            this.GridColumn010 = this.AddGridColumn(9);
            this.GridColumn011 = this.AddGridColumn(10);
            this.GridColumn012 = this.AddGridColumn(11);
            this.GridColumn013 = this.AddGridColumn(12);
            this.GridColumn014 = this.AddGridColumn(13);
            this.GridColumn015 = this.AddGridColumn(14);
            this.GridColumn016 = this.AddGridColumn(15);
            this.GridColumn017 = this.AddGridColumn(16);
            this.GridColumn018 = this.AddGridColumn(17);
            this.GridColumn019 = this.AddGridColumn(18);
            this.GridColumn020 = this.AddGridColumn(19);
            this.GridColumn021 = this.AddGridColumn(20);
            this.GridColumn022 = this.AddGridColumn(21);
            this.GridColumn023 = this.AddGridColumn(22);
            this.GridColumn024 = this.AddGridColumn(23);
            this.GridColumn025 = this.AddGridColumn(24);
            this.GridColumn026 = this.AddGridColumn(25);
            this.GridColumn027 = this.AddGridColumn(26);
            this.GridColumn028 = this.AddGridColumn(27);
            this.GridColumn029 = this.AddGridColumn(28);
            this.GridColumn030 = this.AddGridColumn(29);
            this.GridColumn031 = this.AddGridColumn(30);
            this.GridColumn032 = this.AddGridColumn(31);
            this.GridColumn033 = this.AddGridColumn(32);
            this.GridColumn034 = this.AddGridColumn(33);
            this.GridColumn035 = this.AddGridColumn(34);
            this.GridColumn036 = this.AddGridColumn(35);
            this.GridColumn037 = this.AddGridColumn(36);
            this.GridColumn038 = this.AddGridColumn(37);
            this.GridColumn039 = this.AddGridColumn(38);
            this.GridColumn040 = this.AddGridColumn(39);
            this.GridColumn041 = this.AddGridColumn(40);
            this.GridColumn042 = this.AddGridColumn(41);
            this.GridColumn043 = this.AddGridColumn(42);
            this.GridColumn044 = this.AddGridColumn(43);
            this.GridColumn045 = this.AddGridColumn(44);
            this.GridColumn046 = this.AddGridColumn(45);
            this.GridColumn047 = this.AddGridColumn(46);
            this.GridColumn048 = this.AddGridColumn(47);
            this.GridColumn049 = this.AddGridColumn(48);
            this.GridColumn050 = this.AddGridColumn(49);
            this.GridColumn051 = this.AddGridColumn(50);
            this.GridColumn052 = this.AddGridColumn(51);
            this.GridColumn053 = this.AddGridColumn(52);
            this.GridColumn054 = this.AddGridColumn(53);
            this.GridColumn055 = this.AddGridColumn(54);
            this.GridColumn056 = this.AddGridColumn(55);
            this.GridColumn057 = this.AddGridColumn(56);
            this.GridColumn058 = this.AddGridColumn(57);
            this.GridColumn059 = this.AddGridColumn(58);
            this.GridColumn060 = this.AddGridColumn(59);
            this.GridColumn061 = this.AddGridColumn(60);
            this.GridColumn062 = this.AddGridColumn(61);
            this.GridColumn063 = this.AddGridColumn(62);
            this.GridColumn064 = this.AddGridColumn(63);
            this.GridColumn065 = this.AddGridColumn(64);
            this.GridColumn066 = this.AddGridColumn(65);
            this.GridColumn067 = this.AddGridColumn(66);
            this.GridColumn068 = this.AddGridColumn(67);
            this.GridColumn69 = this.AddGridColumn(68);
            this.GridColumn069 = this.AddGridColumn(69);
            this.GridColumn71 = this.AddGridColumn(70);
            this.GridColumn070 = this.AddGridColumn(71);
            this.GridColumn73 = this.AddGridColumn(72);
            this.GridColumn071 = this.AddGridColumn(73);
            this.GridColumn072 = this.AddGridColumn(74);
            this.GridColumn073 = this.AddGridColumn(75);
            this.GridColumn074 = this.AddGridColumn(76);
            this.GridColumn075 = this.AddGridColumn(77);
            this.GridColumn076 = this.AddGridColumn(78);
            this.GridColumn077 = this.AddGridColumn(79);
            this.GridColumn078 = this.AddGridColumn(80);
            this.GridColumn079 = this.AddGridColumn(81);
            this.GridColumn080 = this.AddGridColumn(82);
            this.GridColumn081 = this.AddGridColumn(83);
            this.GridColumn082 = this.AddGridColumn(84);
            this.GridColumn86 = this.AddGridColumn(85);
            this.GridColumn083 = this.AddGridColumn(86);
            this.GridColumn084 = this.AddGridColumn(87);
            this.GridColumn085 = this.AddGridColumn(88);
            this.GridColumn086 = this.AddGridColumn(89);
            this.GridColumn087 = this.AddGridColumn(90);
            this.GridColumn088 = this.AddGridColumn(91);
            this.GridColumn089 = this.AddGridColumn(92);
            this.GridColumn090 = this.AddGridColumn(93);
            this.GridColumn091 = this.AddGridColumn(94);
            this.GridColumn092 = this.AddGridColumn(95);
            this.GridColumn093 = this.AddGridColumn(96);
            this.GridColumn094 = this.AddGridColumn(97);
            this.GridColumn095 = this.AddGridColumn(98);
            this.GridColumn096 = this.AddGridColumn(99);
            this.GridColumn097 = this.AddGridColumn(100);
            this.GridColumn098 = this.AddGridColumn(101);
            this.GridColumn099 = this.AddGridColumn(102);
            this.GridColumn100 = this.AddGridColumn(103);
            this.GridColumn101 = this.AddGridColumn(104);
            this.GridColumn102 = this.AddGridColumn(105);
            this.GridColumn103 = this.AddGridColumn(106);
            this.GridColumn104 = this.AddGridColumn(107);
            this.GridColumn105 = this.AddGridColumn(108);
            this.GridColumn106 = this.AddGridColumn(109);
            this.GridColumn107 = this.AddGridColumn(110);
            this.GridColumn108 = this.AddGridColumn(111);
            this.GridColumn109 = this.AddGridColumn(112);
            this.GridColumn110 = this.AddGridColumn(113);
            this.GridColumn111 = this.AddGridColumn(114);
            this.GridColumn112 = this.AddGridColumn(115);
            this.GridColumn113 = this.AddGridColumn(116);
            this.GridColumn114 = this.AddGridColumn(117);
            this.GridColumn115 = this.AddGridColumn(118);
            this.GridColumn116 = this.AddGridColumn(119);
            this.GridColumn117 = this.AddGridColumn(120);
            this.GridColumn118 = this.AddGridColumn(121);
            this.GridColumn119 = this.AddGridColumn(122);
            this.GridColumn120 = this.AddGridColumn(123);
            this.GridColumn121 = this.AddGridColumn(124);
            this.GridColumn122 = this.AddGridColumn(125);
            this.GridColumn123 = this.AddGridColumn(126);
            this.GridColumn124 = this.AddGridColumn(127);
            this.GridColumn125 = this.AddGridColumn(128);
            this.GridColumn126 = this.AddGridColumn(129);
            this.GridColumn127 = this.AddGridColumn(130);
            this.GridColumn128 = this.AddGridColumn(131);
            this.GridColumn129 = this.AddGridColumn(132);
            this.GridColumn130 = this.AddGridColumn(133);
            this.CableGrid.DataSource = this.CableBindingSource;
            this.CableGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.CableGrid_CellFormatting);
            this.MainTabControl = new TabControl();
            this.MainTabControl.Name = "MainTabControl";
            this.MainTabControl.Dock = DockStyle.Fill;
            foreach (string name in Enum.GetNames(typeof(CableManagerTabPages)))
                if (name != CableManagerTabPages.tab_Count.ToString())
                    this.MainTabControl.TabPages.Add(name, name);
            this.MainTabControl.SelectedIndexChanged += new EventHandler(this.MainTabControl_SelectedIndexChanged);
            this.chkEditMode = new CheckBox { Name = "chkEditMode", Text = "Edit", Dock = DockStyle.Left };
            this.chkEditMode.CheckedChanged += new EventHandler(this.chkEditMode_CheckedChanged);
            this.pboxEditMode = new PictureBox { Name = "pboxEditMode", Size = new Size(16, 16), Dock = DockStyle.Left };
            this.lblMode = new Label { Name = "lblMode", AutoSize = true, Dock = DockStyle.Left };
            this.OptionCheck6 = new CheckBox { Name = "OptionCheck6" };
            this.OptionCheck7 = new CheckBox { Name = "OptionCheck7" };
            this.OptionCheck8 = new CheckBox { Name = "OptionCheck8" };
            this.OptionCheck9 = new CheckBox { Name = "OptionCheck9" };
            this.SelectionCombo2 = new ComboBox { Name = "SelectionCombo2" };
            this.SelectionCombo3 = new ComboBox { Name = "SelectionCombo3" };
            this.SelectionCombo4 = new ComboBox { Name = "SelectionCombo4" };
            this.SelectionCombo5 = new ComboBox { Name = "SelectionCombo5" };
            this.SelectionCombo6 = new ComboBox { Name = "SelectionCombo6" };
            this.SelectionCombo1 = new ComboBox { Name = "SelectionCombo1", Dock = DockStyle.Left };
            this.InfoLabel1 = new Label { Name = "InfoLabel1", AutoSize = true, Dock = DockStyle.Left };
            this.ActionButton11 = new Button { Name = "ActionButton11", Dock = DockStyle.Left };
            this.DetailsGroupBox = new GroupBox { Name = "DetailsGroupBox", Dock = DockStyle.Bottom, Height = 40 };
            // Tab 4's alert settings: red and magenta, each an enable box and a threshold.
            this.OptionCheck10 = new CheckBox { Name = "OptionCheck10", Text = "Red", Dock = DockStyle.Left };
            this.DetailsTextBox1 = new TextBox { Name = "DetailsTextBox1", Dock = DockStyle.Left };
            this.OptionCheck11 = new CheckBox { Name = "OptionCheck11", Text = "Magenta", Dock = DockStyle.Left };
            this.DetailsTextBox2 = new TextBox { Name = "DetailsTextBox2", Dock = DockStyle.Left };
            this.DetailsGroupBox.Controls.AddRange(new Control[] { this.DetailsTextBox2, this.OptionCheck11, this.DetailsTextBox1, this.OptionCheck10 });
            this.OptionCheck10.CheckedChanged += new EventHandler(this.AmpacityAlert_Changed);
            this.OptionCheck11.CheckedChanged += new EventHandler(this.AmpacityAlert_Changed);
            this.DetailsTextBox1.TextChanged += new EventHandler(this.AmpacityAlert_Changed);
            this.DetailsTextBox2.TextChanged += new EventHandler(this.AmpacityAlert_Changed);
            this.ActionButton1 = new Button { Name = "ActionButton1", Text = "Export", Dock = DockStyle.Left };
            this.ActionButton1.Click += new EventHandler(this.ActionButton1_Click);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 24 };
            top.Controls.AddRange(new Control[] { this.ActionButton1, this.ActionButton11, this.SelectionCombo1, this.InfoLabel1, this.lblMode, this.pboxEditMode, this.chkEditMode });
            this.Controls.Add(this.MainTabControl);
            this.Controls.Add(top);
            this.Controls.Add(this.DetailsGroupBox);
            this.ClientSize = new Size(1000, 600);
            this.Name = "CableManagerDlg";
        }

        private DataGridViewAutoFilterTextBoxColumn AddGridColumn(int index)
        {
            string name = ((CableManagerTblColumns)index).ToString();
            DataGridViewAutoFilterTextBoxColumn column = new DataGridViewAutoFilterTextBoxColumn();
            column.Name = name;
            column.HeaderText = name;
            column.DataPropertyName = name;
            this.CableGrid.Columns.Add(column);
            return column;
        }

        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.RebuildHeadersForSelection();
        }

        private void chkEditMode_CheckedChanged(object sender, EventArgs e)
        {
            this.SetEditingEnabled(this.chkEditMode.Checked);
        }

        /// <summary>Turns editing on or off: the grid's read-only state, the current tab's filters and the mode controls.</summary>
        private void SetEditingEnabled(bool enable)
        {
            if (this.chkEditMode.Checked != enable)
                this.chkEditMode.Checked = enable;
            this.CableGrid.ReadOnly = !enable;
            this.SetAutoFilterEnabled(enable);
            this.UpdateControlStates();
        }

        /// <summary>A cell's value as a number; null, DBNull, blank or unparsable text give NaN.</summary>
        private static double ToDoubleOrNaN(object value)
        {
            double result;
            if (value == null || value is DBNull)
                return double.NaN;
            return double.TryParse(value.ToString(), out result) ? result : double.NaN;
        }

        /// <summary>Colours a cell by the dialog's rules for the current tab (red or magenta).</summary>
        private unsafe void CableGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            DataRowView rowView = this.CableGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            bool isForeRed = false, isBackRed = false, isBackMagenta = false;
            this.FormattingChangeRemainingColors(this.m_lSubMenuIndex, rowView, e.RowIndex, e.ColumnIndex, e.Value ?? string.Empty, &isForeRed, &isBackRed, &isBackMagenta);
            if (rowView != null && !(rowView[1] is DBNull) && this.CableDataById.ContainsKey((uint)rowView[1])
                && this.FormattingChangeColorToRedQuick(this.m_lSubMenuIndex, e.ColumnIndex, rowView))
                isForeRed = true;
            if (isForeRed)
                e.CellStyle.ForeColor = Color.Red;
            if (isBackRed)
                e.CellStyle.BackColor = Color.Red;
            else if (isBackMagenta)
                e.CellStyle.BackColor = Color.Magenta;
        }
    }
}
