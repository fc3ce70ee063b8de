/*
 * Runs a modal Windows Forms editor for datablock templates: a grid, bound through bindingSource1
 * to the single DBlkTable in dSt, lists the entries of the current template, while side lists
 * choose the device type, URL fields and study entries. Event handlers change the table or the
 * shared flags and then call helpers such as SetActiveDatablockType, ClickURLTypeComboBox,
 * RefreshStudyView, SaveCurrentDatablock and DrawCurPreview. m_bLoading and m_bFilterChanging stop
 * handlers from acting during bulk updates or nested events. m_bModified tracks unsaved edits,
 * which are saved when another template is picked or OK is pressed. Per-column text style flags
 * live in the table's own columns; the formatting toolbar writes them and CellFormatting reads
 * them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;

using System.Runtime.ExceptionServices;

namespace DALVIVAN
{
    public partial class CDatablockEditor : Form
    {
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.FlowLayoutPanel topPanel;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.TabControl m_TabCtrl;
        private System.Windows.Forms.TabPage dblkTabPage;
        private System.Windows.Forms.SplitContainer leftSplit;
        private System.Windows.Forms.ListBox m_DeviceSelection;
        private System.Windows.Forms.CheckedListBox m_DeviceFilter;
        private MelraTo.LoadingCategoryGridView m_DBlkGrid;
        private System.Windows.Forms.Panel midRightPanel;
        private System.Windows.Forms.Panel midBottomPanel;
        private System.Windows.Forms.Panel midTopPanel;
        private System.Windows.Forms.SplitContainer splitTop;
        private System.Windows.Forms.TableLayoutPanel leftTableLayout;
        private System.Windows.Forms.Panel C0R0Panel;
        private System.Windows.Forms.Label labDevSelection;
        private System.Windows.Forms.Panel C0R1Panel;
        private System.Windows.Forms.Label labDevFilter;
        private System.Windows.Forms.Panel C1R0Panel;
        private System.Windows.Forms.Panel devSelectionPanel;
        private System.Windows.Forms.Panel acdcPanel;
        private System.Windows.Forms.CheckBox m_DC;
        private System.Windows.Forms.CheckBox m_AC;
        private System.Windows.Forms.Panel devFilterPanel;
        private System.Windows.Forms.Panel urlTypePanel;
        private System.Windows.Forms.ComboBox m_URLType;
        private System.Windows.Forms.ListBox m_URLFields;
        private System.Windows.Forms.Panel studyPanel;
        private System.Windows.Forms.Label labStudy;
        private System.Windows.Forms.Panel C1R1Panel;
        private System.Windows.Forms.RadioButton m_RadCompress;
        private System.Windows.Forms.RadioButton m_RadTab;
        private System.Windows.Forms.ComboBox m_DBlkList;
        private System.Windows.Forms.Button m_BtnNew;
        private System.Windows.Forms.Button m_BtnCopy;
        private System.Windows.Forms.Button m_BtnDelete;
        private System.Windows.Forms.Button m_BtnHelp;
        private System.Windows.Forms.Button m_BtnOK;
        private System.Windows.Forms.Button m_BtnCancel;
        private System.Windows.Forms.Panel C2R0Panel;
        private System.Windows.Forms.Button m_BtnRemove;
        private System.Windows.Forms.Button m_BtnAdd;
        private System.Windows.Forms.Button m_BtnDn;
        private System.Windows.Forms.Button m_BtnUp;
        private System.Windows.Forms.ToolStrip textToolStrip;
        private System.Windows.Forms.ToolStripButton cutToolStripButton;
        private System.Windows.Forms.ToolStripButton copyToolStripButton;
        private System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton boldToolStripButton;
        private System.Windows.Forms.ToolStripButton italicToolStripButton;
        private System.Windows.Forms.ToolStripButton underlineToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton alignLeftToolStripButton;
        private System.Windows.Forms.ToolStripButton alignCenterToolStripButton;
        private System.Windows.Forms.ToolStripButton alignrightToolStripButton;
        private System.Windows.Forms.ToolStripButton justifyToolStripButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckedListBox m_StudyList;
        private System.Windows.Forms.Panel previewPanel;
        private System.Windows.Forms.Button m_BtnPreview;
        private System.Windows.Forms.Panel toolPanel;
        private System.Data.DataSet dSt;
        /// <summary>
        /// The table's primary key is the five columns GID, URLType, Type, VarName and Mode, and
        /// Constraint1 enforces the same set as unique. Much of the code reaches columns by
        /// position rather than by name (0 = GID through 32 = Value), so the order of the AddRange
        /// in InitializeComponent must not change.
        /// </summary>
        private System.Data.DataTable dBlkDT;
        private System.Data.DataColumn dbtGIDDC;
        private System.Data.DataColumn dbtURLTypeDC;
        private System.Data.DataColumn dbtTypeDC;
        private System.Data.DataColumn dbtVarNameDC;
        private System.Data.DataColumn dbtModeDC;
        private System.Data.DataColumn dbtVisibleDC;
        private System.Data.DataColumn dbtAppendDC;
        private System.Data.DataColumn dbtNameDC;
        private System.Data.DataColumn dbtAliasDC;
        private System.Data.DataColumn dbtUnitCatDC;
        private System.Data.DataColumn dbtUnitDC;
        private System.Data.DataColumn dbtTextDC;
        private System.Data.DataColumn dbtAliasAlignDC;
        private System.Data.DataColumn dbtAliasFontDC;
        private System.Data.DataColumn dbtAliasBoldDC;
        private System.Data.DataColumn dbtAliasItalicDC;
        private System.Data.DataColumn dbtAliasUnderlineDC;
        private System.Data.DataColumn dbtValueAlignDC;
        private System.Data.DataColumn dbtValueFontDC;
        private System.Data.DataColumn dbtValueBoldDC;
        private System.Data.DataColumn dbtValueItalicDC;
        private System.Data.DataColumn dbtValueUnderlineDC;
        private System.Data.DataColumn dbtUnitAlignDC;
        private System.Data.DataColumn dbtUnitFontDC;
        private System.Data.DataColumn dbtUnitBoldDC;
        private System.Data.DataColumn dbtUnitItalicDC;
        private System.Data.DataColumn dbtUnitUnderlineDC;
        private System.Data.DataColumn dbtTextAlignDC;
        private System.Data.DataColumn dbtTextFontDC;
        private System.Data.DataColumn dbtTextBoldDC;
        private System.Data.DataColumn dbtTextItalicDC;
        private System.Data.DataColumn dbtTextUnderlineDC;
        /// <summary>
        /// Column 32, the last one; LoadRow2Entry always fills it with the fixed text "value".
        /// </summary>
        private System.Data.DataColumn dbtValueDC;
        /// <summary>
        /// Connects m_DBlkGrid to the DBlkTable member of dSt; the grid columns then find their
        /// data through DataPropertyName.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.Panel TabCompressPanel;
        private System.Windows.Forms.Panel GlobalLocalPanel;
        private System.Windows.Forms.RadioButton m_RadLocal;
        private System.Windows.Forms.RadioButton m_RadGlobal;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DBlkGridColumn_Visible;
        private System.Windows.Forms.DataGridViewCheckBoxColumn DBlkGridColumn_Append;
        private System.Windows.Forms.DataGridViewTextBoxColumn DBlkGridColumn_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn DBlkGridColumn_Alias;
        private System.Windows.Forms.DataGridViewTextBoxColumn DBlkGridColumn_Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn DBlkGridColumn_Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn DBlkGridColumn_Text;
        private System.Windows.Forms.PictureBox m_PreviewBox;
        private System.Windows.Forms.Panel PanelPreviewBox;
        private System.Windows.Forms.Panel PanelAboveBox;
        private System.Windows.Forms.RadioButton m_DCRad;
        private System.Windows.Forms.RadioButton m_ACRad;
        private System.Windows.Forms.Button m_BtnSaveAlias;
        private MelraTo.CFilterComboBox m_ComboPage;
        private System.Windows.Forms.Button m_BtnLoadAlias;
        private System.Windows.Forms.FlowLayoutPanel AliasFlowLayoutPanel;
        private System.Windows.Forms.SplitContainer bottomSplit;
        private System.Windows.Forms.CheckBox m_ChkShowBorder;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Running product of every scale factor the form has received; m_BtnPreview_Click
        /// multiplies or divides split sizes by its Width.
        /// </summary>
        protected System.Drawing.SizeF m_ScaleFactor;
        private uint m_uDeviceType;
        /// <summary>
        /// When true, the device filter uses a nine-item layout in which item 8 is the special
        /// item, and the AC/DC radio buttons are forced to AC and hidden; otherwise the special
        /// filter item is 6.
        /// </summary>
        private bool m_bFromGIS;
        /// <summary>
        /// Together with m_bShowDC, this holds the current AC/DC choice. The radio handlers keep
        /// the two opposite, but the m_AC/m_DC check boxes set them independently.
        /// </summary>
        private bool m_bShowAC;
        private bool m_bShowDC;
        /// <summary>
        /// Holds the Global/Local radio choice; the click handlers change it and set m_bModified
        /// only when the value actually flips.
        /// </summary>
        private bool m_bGlobal;
        /// <summary>
        /// True when Compress is chosen instead of Tab; any change to it repaints the preview.
        /// </summary>
        private bool m_bCompress;
        /// <summary>
        /// While true, the selection, row-state and study-list handlers return at once, so filling
        /// controls in code does not trigger reloads.
        /// </summary>
        private bool m_bLoading;
        /// <summary>
        /// Guard for m_DeviceFilter_ItemCheck, whose own SetItemChecked calls raise ItemCheck
        /// again; those nested events see the flag and return at once.
        /// </summary>
        private bool m_bFilterChanging;
        /// <summary>
        /// Name of the template now being edited; it is the key used by SaveCurrentDatablock, and
        /// CurrentTemplate hands out a reference to it.
        /// </summary>
        private string m_sCurrentTemplate;
        /// <summary>
        /// Read by SetRelatedEnabled: 1 hides the study panel, 0 shows it labelled for input, and
        /// any other value shows it labelled for results.
        /// </summary>
        private int m_nStudyMode;
        /// <summary>
        /// Set by every edit handler and cleared after a save; it decides whether a template switch
        /// or OK saves first.
        /// </summary>
        private bool m_bModified;
        private Dictionary<string, string> m_IdTypeMap;
        /// <summary>
        /// Maps a numeric datablock type to its display name; GetIDByType searches it in reverse,
        /// from name to number.
        /// </summary>
        private Dictionary<uint, string> m_DBlkTypeMap;
        /// <summary>
        /// Key is the variable name; the value pairs the text shown in m_URLFields with an integer
        /// flag. GetVarName searches it by that shown text.
        /// </summary>
        private Dictionary<string, KeyValuePair<string, int>> m_VarNameMap;
        private Dictionary<string, CDBlkFilterEntry> m_FilterEntryMap;
        /// <summary>
        /// Alias text mapped to whether it is shown; m_ComboPage_FilterChanged rebuilds it, with
        /// the empty-string key standing for blank aliases.
        /// </summary>
        private Dictionary<string, bool> m_AliasFilterMap;
        /// <summary>
        /// Study entries in the same order as the items of m_StudyList, so a list index can be used
        /// directly as an index into this list.
        /// </summary>
        private List<CDBlkTOCEntry> m_TocEntries;
        private Dictionary<uint, Dictionary<string, KeyValuePair<string, int>>> m_ExportTable;
        private Dictionary<uint, Dictionary<string, KeyValuePair<string, int>>> m_LocalAliasMap;
        private Dictionary<uint, Dictionary<string, KeyValuePair<string, int>>> m_GridVarMap;
        private Dictionary<uint, Dictionary<string, CDBlkFilterEntry>> m_DBlkFilterMap;
        private Dictionary<uint, Dictionary<string, bool>> m_VisibleMap;

        /// <summary>
        /// Disposes the designer container and with it every component registered in it, such as
        /// bindingSource1; it does nothing if InitializeComponent never created the container.
        /// </summary>
        private void DisposeComponents()
        {
            System.ComponentModel.IContainer pComponents = components;
            if (pComponents != null)
            {
                pComponents.Dispose();
            }
        }

        /// <summary>
        /// Keeps m_ScaleFactor as the product of all scale factors applied so far. Example:
        /// starting from the default (0,0), which is first reset to (1,1), a factor of 1.25 gives
        /// 1.25, and a later factor of 1.2 gives 1.5.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // A default SizeF is (0,0), and multiplying by it would keep the factor at zero
            // forever, so a zero in either part restarts from (1,1).
            if (m_ScaleFactor.Width == 0f || m_ScaleFactor.Height == 0f)
            {
                m_ScaleFactor = new SizeF(1f, 1f);
            }
            double dHeight = m_ScaleFactor.Height;
            double dWidth = m_ScaleFactor.Width;
            m_ScaleFactor = new SizeF((float)(factor.Width * dWidth), (float)(factor.Height * dHeight));
        }

        /// <summary>
        /// Builds every control, the data set, the table schema with its key, and the grid columns
        /// bound to table columns by name, then wires all the event handlers. Layout stays
        /// suspended, and ISupportInitialize components stay in BeginInit, until the end, when each
        /// one is resumed. The handlers and helpers below rely on the controls and dBlkDT that this
        /// method creates, so it has to run before any of them.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DALVIVAN.CDatablockEditor));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.bottomSplit = new System.Windows.Forms.SplitContainer();
            this.m_DBlkList = new System.Windows.Forms.ComboBox();
            this.m_BtnDelete = new System.Windows.Forms.Button();
            this.m_BtnCopy = new System.Windows.Forms.Button();
            this.m_BtnNew = new System.Windows.Forms.Button();
            this.m_BtnHelp = new System.Windows.Forms.Button();
            this.m_BtnCancel = new System.Windows.Forms.Button();
            this.m_BtnOK = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.m_TabCtrl = new System.Windows.Forms.TabControl();
            this.dblkTabPage = new System.Windows.Forms.TabPage();
            this.leftSplit = new System.Windows.Forms.SplitContainer();
            this.leftTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.C0R0Panel = new System.Windows.Forms.Panel();
            this.m_DeviceSelection = new System.Windows.Forms.ListBox();
            this.devSelectionPanel = new System.Windows.Forms.Panel();
            this.m_DCRad = new System.Windows.Forms.RadioButton();
            this.m_ACRad = new System.Windows.Forms.RadioButton();
            this.labDevSelection = new System.Windows.Forms.Label();
            this.C0R1Panel = new System.Windows.Forms.Panel();
            this.m_DeviceFilter = new System.Windows.Forms.CheckedListBox();
            this.acdcPanel = new System.Windows.Forms.Panel();
            this.m_DC = new System.Windows.Forms.CheckBox();
            this.m_AC = new System.Windows.Forms.CheckBox();
            this.devFilterPanel = new System.Windows.Forms.Panel();
            this.labDevFilter = new System.Windows.Forms.Label();
            this.C1R0Panel = new System.Windows.Forms.Panel();
            this.m_URLFields = new System.Windows.Forms.ListBox();
            this.urlTypePanel = new System.Windows.Forms.Panel();
            this.m_ComboPage = new MelraTo.CFilterComboBox();
            this.m_URLType = new System.Windows.Forms.ComboBox();
            this.C1R1Panel = new System.Windows.Forms.Panel();
            this.m_StudyList = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.studyPanel = new System.Windows.Forms.Panel();
            this.labStudy = new System.Windows.Forms.Label();
            this.C2R0Panel = new System.Windows.Forms.Panel();
            this.m_BtnRemove = new System.Windows.Forms.Button();
            this.m_BtnAdd = new System.Windows.Forms.Button();
            this.m_DBlkGrid = new MelraTo.LoadingCategoryGridView();
            this.DBlkGridColumn_Visible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DBlkGridColumn_Append = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.DBlkGridColumn_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DBlkGridColumn_Alias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DBlkGridColumn_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DBlkGridColumn_Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DBlkGridColumn_Text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dSt = new System.Data.DataSet();
            this.dBlkDT = new System.Data.DataTable();
            this.dbtGIDDC = new System.Data.DataColumn();
            this.dbtURLTypeDC = new System.Data.DataColumn();
            this.dbtTypeDC = new System.Data.DataColumn();
            this.dbtVarNameDC = new System.Data.DataColumn();
            this.dbtModeDC = new System.Data.DataColumn();
            this.dbtVisibleDC = new System.Data.DataColumn();
            this.dbtAppendDC = new System.Data.DataColumn();
            this.dbtNameDC = new System.Data.DataColumn();
            this.dbtAliasDC = new System.Data.DataColumn();
            this.dbtUnitCatDC = new System.Data.DataColumn();
            this.dbtUnitDC = new System.Data.DataColumn();
            this.dbtTextDC = new System.Data.DataColumn();
            this.dbtAliasAlignDC = new System.Data.DataColumn();
            this.dbtAliasFontDC = new System.Data.DataColumn();
            this.dbtAliasBoldDC = new System.Data.DataColumn();
            this.dbtAliasItalicDC = new System.Data.DataColumn();
            this.dbtAliasUnderlineDC = new System.Data.DataColumn();
            this.dbtValueAlignDC = new System.Data.DataColumn();
            this.dbtValueFontDC = new System.Data.DataColumn();
            this.dbtValueBoldDC = new System.Data.DataColumn();
            this.dbtValueItalicDC = new System.Data.DataColumn();
            this.dbtValueUnderlineDC = new System.Data.DataColumn();
            this.dbtUnitAlignDC = new System.Data.DataColumn();
            this.dbtUnitFontDC = new System.Data.DataColumn();
            this.dbtUnitBoldDC = new System.Data.DataColumn();
            this.dbtUnitItalicDC = new System.Data.DataColumn();
            this.dbtUnitUnderlineDC = new System.Data.DataColumn();
            this.dbtTextAlignDC = new System.Data.DataColumn();
            this.dbtTextFontDC = new System.Data.DataColumn();
            this.dbtTextBoldDC = new System.Data.DataColumn();
            this.dbtTextItalicDC = new System.Data.DataColumn();
            this.dbtTextUnderlineDC = new System.Data.DataColumn();
            this.dbtValueDC = new System.Data.DataColumn();
            this.midRightPanel = new System.Windows.Forms.Panel();
            this.m_BtnDn = new System.Windows.Forms.Button();
            this.m_BtnUp = new System.Windows.Forms.Button();
            this.midBottomPanel = new System.Windows.Forms.Panel();
            this.TabCompressPanel = new System.Windows.Forms.Panel();
            this.m_ChkShowBorder = new System.Windows.Forms.CheckBox();
            this.AliasFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.m_BtnLoadAlias = new System.Windows.Forms.Button();
            this.m_BtnSaveAlias = new System.Windows.Forms.Button();
            this.m_RadTab = new System.Windows.Forms.RadioButton();
            this.m_RadCompress = new System.Windows.Forms.RadioButton();
            this.GlobalLocalPanel = new System.Windows.Forms.Panel();
            this.m_RadLocal = new System.Windows.Forms.RadioButton();
            this.m_RadGlobal = new System.Windows.Forms.RadioButton();
            this.midTopPanel = new System.Windows.Forms.Panel();
            this.toolPanel = new System.Windows.Forms.Panel();
            this.textToolStrip = new System.Windows.Forms.ToolStrip();
            this.cutToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.boldToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.italicToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.underlineToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.alignLeftToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.alignCenterToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.alignrightToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.justifyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.m_BtnPreview = new System.Windows.Forms.Button();
            this.splitTop = new System.Windows.Forms.SplitContainer();
            this.PanelPreviewBox = new System.Windows.Forms.Panel();
            this.m_PreviewBox = new System.Windows.Forms.PictureBox();
            this.PanelAboveBox = new System.Windows.Forms.Panel();
            this.bottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomSplit)).BeginInit();
            this.bottomSplit.Panel1.SuspendLayout();
            this.bottomSplit.Panel2.SuspendLayout();
            this.bottomSplit.SuspendLayout();
            this.m_TabCtrl.SuspendLayout();
            this.dblkTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leftSplit)).BeginInit();
            this.leftSplit.Panel1.SuspendLayout();
            this.leftSplit.Panel2.SuspendLayout();
            this.leftSplit.SuspendLayout();
            this.leftTableLayout.SuspendLayout();
            this.C0R0Panel.SuspendLayout();
            this.devSelectionPanel.SuspendLayout();
            this.C0R1Panel.SuspendLayout();
            this.acdcPanel.SuspendLayout();
            this.devFilterPanel.SuspendLayout();
            this.C1R0Panel.SuspendLayout();
            this.urlTypePanel.SuspendLayout();
            this.C1R1Panel.SuspendLayout();
            this.studyPanel.SuspendLayout();
            this.C2R0Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DBlkGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBlkDT)).BeginInit();
            this.midRightPanel.SuspendLayout();
            this.midBottomPanel.SuspendLayout();
            this.TabCompressPanel.SuspendLayout();
            this.AliasFlowLayoutPanel.SuspendLayout();
            this.GlobalLocalPanel.SuspendLayout();
            this.midTopPanel.SuspendLayout();
            this.toolPanel.SuspendLayout();
            this.textToolStrip.SuspendLayout();
            this.previewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitTop)).BeginInit();
            this.splitTop.Panel1.SuspendLayout();
            this.splitTop.Panel2.SuspendLayout();
            this.splitTop.SuspendLayout();
            this.PanelPreviewBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PreviewBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.bottomSplit);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // bottomSplit
            // 
            resources.ApplyResources(this.bottomSplit, "bottomSplit");
            this.bottomSplit.Name = "bottomSplit";
            // 
            // bottomSplit.Panel1
            // 
            this.bottomSplit.Panel1.Controls.Add(this.m_DBlkList);
            this.bottomSplit.Panel1.Controls.Add(this.m_BtnDelete);
            this.bottomSplit.Panel1.Controls.Add(this.m_BtnCopy);
            this.bottomSplit.Panel1.Controls.Add(this.m_BtnNew);
            // 
            // bottomSplit.Panel2
            // 
            this.bottomSplit.Panel2.Controls.Add(this.m_BtnHelp);
            this.bottomSplit.Panel2.Controls.Add(this.m_BtnCancel);
            this.bottomSplit.Panel2.Controls.Add(this.m_BtnOK);
            // 
            // m_DBlkList
            // 
            this.m_DBlkList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_DBlkList.FormattingEnabled = true;
            resources.ApplyResources(this.m_DBlkList, "m_DBlkList");
            this.m_DBlkList.Name = "m_DBlkList";
            this.m_DBlkList.SelectionChangeCommitted += new System.EventHandler(this.m_DBlkList_SelectionChangeCommitted);
            // 
            // m_BtnDelete
            // 
            resources.ApplyResources(this.m_BtnDelete, "m_BtnDelete");
            this.m_BtnDelete.Name = "m_BtnDelete";
            this.m_BtnDelete.UseVisualStyleBackColor = true;
            this.m_BtnDelete.Click += new System.EventHandler(this.m_BtnDelete_Click);
            // 
            // m_BtnCopy
            // 
            resources.ApplyResources(this.m_BtnCopy, "m_BtnCopy");
            this.m_BtnCopy.Name = "m_BtnCopy";
            this.m_BtnCopy.UseVisualStyleBackColor = true;
            this.m_BtnCopy.Click += new System.EventHandler(this.m_BtnCopy_Click);
            // 
            // m_BtnNew
            // 
            resources.ApplyResources(this.m_BtnNew, "m_BtnNew");
            this.m_BtnNew.Name = "m_BtnNew";
            this.m_BtnNew.UseVisualStyleBackColor = true;
            this.m_BtnNew.Click += new System.EventHandler(this.m_BtnNew_Click);
            // 
            // m_BtnHelp
            // 
            resources.ApplyResources(this.m_BtnHelp, "m_BtnHelp");
            this.m_BtnHelp.Name = "m_BtnHelp";
            this.m_BtnHelp.UseVisualStyleBackColor = true;
            this.m_BtnHelp.Click += new System.EventHandler(this.m_BtnHelp_Click);
            // 
            // m_BtnCancel
            // 
            resources.ApplyResources(this.m_BtnCancel, "m_BtnCancel");
            this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_BtnCancel_Click);
            // 
            // m_BtnOK
            // 
            resources.ApplyResources(this.m_BtnOK, "m_BtnOK");
            this.m_BtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_BtnOK.Name = "m_BtnOK";
            this.m_BtnOK.UseVisualStyleBackColor = true;
            this.m_BtnOK.Click += new System.EventHandler(this.m_BtnOK_Click);
            // 
            // topPanel
            // 
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            // 
            // leftPanel
            // 
            resources.ApplyResources(this.leftPanel, "leftPanel");
            this.leftPanel.Name = "leftPanel";
            // 
            // rightPanel
            // 
            resources.ApplyResources(this.rightPanel, "rightPanel");
            this.rightPanel.Name = "rightPanel";
            // 
            // m_TabCtrl
            // 
            this.m_TabCtrl.Controls.Add(this.dblkTabPage);
            resources.ApplyResources(this.m_TabCtrl, "m_TabCtrl");
            this.m_TabCtrl.Name = "m_TabCtrl";
            this.m_TabCtrl.SelectedIndex = 0;
            // 
            // dblkTabPage
            // 
            this.dblkTabPage.Controls.Add(this.leftSplit);
            resources.ApplyResources(this.dblkTabPage, "dblkTabPage");
            this.dblkTabPage.Name = "dblkTabPage";
            this.dblkTabPage.UseVisualStyleBackColor = true;
            // 
            // leftSplit
            // 
            resources.ApplyResources(this.leftSplit, "leftSplit");
            this.leftSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.leftSplit.IsSplitterFixed = true;
            this.leftSplit.Name = "leftSplit";
            // 
            // leftSplit.Panel1
            // 
            this.leftSplit.Panel1.Controls.Add(this.leftTableLayout);
            // 
            // leftSplit.Panel2
            // 
            this.leftSplit.Panel2.Controls.Add(this.m_DBlkGrid);
            this.leftSplit.Panel2.Controls.Add(this.midRightPanel);
            this.leftSplit.Panel2.Controls.Add(this.midBottomPanel);
            this.leftSplit.Panel2.Controls.Add(this.midTopPanel);
            // 
            // leftTableLayout
            // 
            resources.ApplyResources(this.leftTableLayout, "leftTableLayout");
            this.leftTableLayout.Controls.Add(this.C0R0Panel, 0, 0);
            this.leftTableLayout.Controls.Add(this.C0R1Panel, 0, 1);
            this.leftTableLayout.Controls.Add(this.C1R0Panel, 1, 0);
            this.leftTableLayout.Controls.Add(this.C1R1Panel, 1, 1);
            this.leftTableLayout.Controls.Add(this.C2R0Panel, 2, 0);
            this.leftTableLayout.Name = "leftTableLayout";
            // 
            // C0R0Panel
            // 
            this.C0R0Panel.Controls.Add(this.m_DeviceSelection);
            this.C0R0Panel.Controls.Add(this.devSelectionPanel);
            resources.ApplyResources(this.C0R0Panel, "C0R0Panel");
            this.C0R0Panel.Name = "C0R0Panel";
            // 
            // m_DeviceSelection
            // 
            this.m_DeviceSelection.FormattingEnabled = true;
            resources.ApplyResources(this.m_DeviceSelection, "m_DeviceSelection");
            this.m_DeviceSelection.Name = "m_DeviceSelection";
            this.m_DeviceSelection.SelectedIndexChanged += new System.EventHandler(this.m_DeviceSelection_SelectedIndexChanged);
            // 
            // devSelectionPanel
            // 
            this.devSelectionPanel.Controls.Add(this.m_DCRad);
            this.devSelectionPanel.Controls.Add(this.m_ACRad);
            this.devSelectionPanel.Controls.Add(this.labDevSelection);
            resources.ApplyResources(this.devSelectionPanel, "devSelectionPanel");
            this.devSelectionPanel.Name = "devSelectionPanel";
            // 
            // m_DCRad
            // 
            resources.ApplyResources(this.m_DCRad, "m_DCRad");
            this.m_DCRad.Name = "m_DCRad";
            this.m_DCRad.TabStop = true;
            this.m_DCRad.UseVisualStyleBackColor = true;
            this.m_DCRad.Click += new System.EventHandler(this.m_DCRad_Click);
            // 
            // m_ACRad
            // 
            this.m_ACRad.Checked = true;
            resources.ApplyResources(this.m_ACRad, "m_ACRad");
            this.m_ACRad.Name = "m_ACRad";
            this.m_ACRad.TabStop = true;
            this.m_ACRad.UseVisualStyleBackColor = true;
            this.m_ACRad.Click += new System.EventHandler(this.m_ACRad_Click);
            // 
            // labDevSelection
            // 
            resources.ApplyResources(this.labDevSelection, "labDevSelection");
            this.labDevSelection.Name = "labDevSelection";
            // 
            // C0R1Panel
            // 
            this.C0R1Panel.Controls.Add(this.m_DeviceFilter);
            this.C0R1Panel.Controls.Add(this.acdcPanel);
            this.C0R1Panel.Controls.Add(this.devFilterPanel);
            resources.ApplyResources(this.C0R1Panel, "C0R1Panel");
            this.C0R1Panel.Name = "C0R1Panel";
            // 
            // m_DeviceFilter
            // 
            this.m_DeviceFilter.CheckOnClick = true;
            resources.ApplyResources(this.m_DeviceFilter, "m_DeviceFilter");
            this.m_DeviceFilter.FormattingEnabled = true;
            this.m_DeviceFilter.Name = "m_DeviceFilter";
            this.m_DeviceFilter.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_DeviceFilter_ItemCheck);
            // 
            // acdcPanel
            // 
            this.acdcPanel.Controls.Add(this.m_DC);
            this.acdcPanel.Controls.Add(this.m_AC);
            resources.ApplyResources(this.acdcPanel, "acdcPanel");
            this.acdcPanel.Name = "acdcPanel";
            // 
            // m_DC
            // 
            this.m_DC.Checked = true;
            this.m_DC.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_DC, "m_DC");
            this.m_DC.Name = "m_DC";
            this.m_DC.UseVisualStyleBackColor = true;
            this.m_DC.Click += new System.EventHandler(this.m_DC_Click);
            // 
            // m_AC
            // 
            this.m_AC.Checked = true;
            this.m_AC.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_AC, "m_AC");
            this.m_AC.Name = "m_AC";
            this.m_AC.UseVisualStyleBackColor = true;
            this.m_AC.Click += new System.EventHandler(this.m_AC_Click);
            // 
            // devFilterPanel
            // 
            this.devFilterPanel.Controls.Add(this.labDevFilter);
            resources.ApplyResources(this.devFilterPanel, "devFilterPanel");
            this.devFilterPanel.Name = "devFilterPanel";
            // 
            // labDevFilter
            // 
            resources.ApplyResources(this.labDevFilter, "labDevFilter");
            this.labDevFilter.Name = "labDevFilter";
            // 
            // C1R0Panel
            // 
            this.C1R0Panel.Controls.Add(this.m_URLFields);
            this.C1R0Panel.Controls.Add(this.urlTypePanel);
            resources.ApplyResources(this.C1R0Panel, "C1R0Panel");
            this.C1R0Panel.Name = "C1R0Panel";
            // 
            // m_URLFields
            // 
            this.m_URLFields.FormattingEnabled = true;
            resources.ApplyResources(this.m_URLFields, "m_URLFields");
            this.m_URLFields.Name = "m_URLFields";
            this.m_URLFields.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.m_URLFields.SelectedIndexChanged += new System.EventHandler(this.m_URLFields_SelectedIndexChanged);
            // 
            // urlTypePanel
            // 
            this.urlTypePanel.Controls.Add(this.m_ComboPage);
            this.urlTypePanel.Controls.Add(this.m_URLType);
            resources.ApplyResources(this.urlTypePanel, "urlTypePanel");
            this.urlTypePanel.Name = "urlTypePanel";
            // 
            // m_ComboPage
            // 
            resources.ApplyResources(this.m_ComboPage, "m_ComboPage");
            this.m_ComboPage.Name = "m_ComboPage";
            // 
            // m_URLType
            // 
            this.m_URLType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_URLType.FormattingEnabled = true;
            resources.ApplyResources(this.m_URLType, "m_URLType");
            this.m_URLType.Name = "m_URLType";
            this.m_URLType.SelectionChangeCommitted += new System.EventHandler(this.m_URLType_SelectionChangeCommitted);
            // 
            // C1R1Panel
            // 
            this.C1R1Panel.Controls.Add(this.m_StudyList);
            this.C1R1Panel.Controls.Add(this.panel1);
            this.C1R1Panel.Controls.Add(this.studyPanel);
            resources.ApplyResources(this.C1R1Panel, "C1R1Panel");
            this.C1R1Panel.Name = "C1R1Panel";
            // 
            // m_StudyList
            // 
            this.m_StudyList.CheckOnClick = true;
            resources.ApplyResources(this.m_StudyList, "m_StudyList");
            this.m_StudyList.FormattingEnabled = true;
            this.m_StudyList.Name = "m_StudyList";
            this.m_StudyList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_StudyList_ItemCheck);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // studyPanel
            // 
            this.studyPanel.Controls.Add(this.labStudy);
            resources.ApplyResources(this.studyPanel, "studyPanel");
            this.studyPanel.Name = "studyPanel";
            // 
            // labStudy
            // 
            resources.ApplyResources(this.labStudy, "labStudy");
            this.labStudy.Name = "labStudy";
            // 
            // C2R0Panel
            // 
            this.C2R0Panel.Controls.Add(this.m_BtnRemove);
            this.C2R0Panel.Controls.Add(this.m_BtnAdd);
            resources.ApplyResources(this.C2R0Panel, "C2R0Panel");
            this.C2R0Panel.Name = "C2R0Panel";
            // 
            // m_BtnRemove
            // 
            resources.ApplyResources(this.m_BtnRemove, "m_BtnRemove");
            this.m_BtnRemove.Name = "m_BtnRemove";
            this.m_BtnRemove.UseVisualStyleBackColor = true;
            this.m_BtnRemove.Click += new System.EventHandler(this.m_BtnRemove_Click);
            // 
            // m_BtnAdd
            // 
            resources.ApplyResources(this.m_BtnAdd, "m_BtnAdd");
            this.m_BtnAdd.Name = "m_BtnAdd";
            this.m_BtnAdd.UseVisualStyleBackColor = true;
            this.m_BtnAdd.Click += new System.EventHandler(this.m_BtnAdd_Click);
            // 
            // m_DBlkGrid
            // 
            this.m_DBlkGrid.AllowUserToAddRows = false;
            this.m_DBlkGrid.AllowUserToDeleteRows = false;
            this.m_DBlkGrid.AutoGenerateColumns = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DBlkGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.m_DBlkGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DBlkGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DBlkGridColumn_Visible,
            this.DBlkGridColumn_Append,
            this.DBlkGridColumn_Name,
            this.DBlkGridColumn_Alias,
            this.DBlkGridColumn_Value,
            this.DBlkGridColumn_Unit,
            this.DBlkGridColumn_Text});
            this.m_DBlkGrid.ColumnsLayout = "20|50|120|120|60|60|120";
            this.m_DBlkGrid.DataSource = this.bindingSource1;
            resources.ApplyResources(this.m_DBlkGrid, "m_DBlkGrid");
            this.m_DBlkGrid.Name = "m_DBlkGrid";
            this.m_DBlkGrid.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_DBlkGrid.ShowCellErrors = false;
            this.m_DBlkGrid.ShowEditingIcon = false;
            this.m_DBlkGrid.ShowRowErrors = false;
            this.m_DBlkGrid.VerifyColor = System.Drawing.Color.Red;
            this.m_DBlkGrid.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DBlkGrid_CellEnter);
            this.m_DBlkGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.m_DBlkGrid_CellFormatting);
            this.m_DBlkGrid.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DBlkGrid_CellLeave);
            this.m_DBlkGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DBlkGrid_CellValueChanged);
            this.m_DBlkGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_DBlkGrid_DataError);
            this.m_DBlkGrid.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.m_DBlkGrid_RowStateChanged);
            // 
            // DBlkGridColumn_Visible
            // 
            this.DBlkGridColumn_Visible.DataPropertyName = "DBlkTblColumn_Visible";
            resources.ApplyResources(this.DBlkGridColumn_Visible, "DBlkGridColumn_Visible");
            this.DBlkGridColumn_Visible.Name = "DBlkGridColumn_Visible";
            // 
            // DBlkGridColumn_Append
            // 
            this.DBlkGridColumn_Append.DataPropertyName = "DBlkTblColumn_Append";
            resources.ApplyResources(this.DBlkGridColumn_Append, "DBlkGridColumn_Append");
            this.DBlkGridColumn_Append.Name = "DBlkGridColumn_Append";
            // 
            // DBlkGridColumn_Name
            // 
            this.DBlkGridColumn_Name.DataPropertyName = "DBlkTblColumn_Name";
            resources.ApplyResources(this.DBlkGridColumn_Name, "DBlkGridColumn_Name");
            this.DBlkGridColumn_Name.Name = "DBlkGridColumn_Name";
            this.DBlkGridColumn_Name.ReadOnly = true;
            this.DBlkGridColumn_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DBlkGridColumn_Alias
            // 
            this.DBlkGridColumn_Alias.DataPropertyName = "DBlkTblColumn_Alias";
            resources.ApplyResources(this.DBlkGridColumn_Alias, "DBlkGridColumn_Alias");
            this.DBlkGridColumn_Alias.Name = "DBlkGridColumn_Alias";
            this.DBlkGridColumn_Alias.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DBlkGridColumn_Value
            // 
            this.DBlkGridColumn_Value.DataPropertyName = "DBlkTblColumn_Value";
            resources.ApplyResources(this.DBlkGridColumn_Value, "DBlkGridColumn_Value");
            this.DBlkGridColumn_Value.Name = "DBlkGridColumn_Value";
            this.DBlkGridColumn_Value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DBlkGridColumn_Unit
            // 
            this.DBlkGridColumn_Unit.DataPropertyName = "DBlkTblColumn_Unit";
            resources.ApplyResources(this.DBlkGridColumn_Unit, "DBlkGridColumn_Unit");
            this.DBlkGridColumn_Unit.Name = "DBlkGridColumn_Unit";
            this.DBlkGridColumn_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DBlkGridColumn_Text
            // 
            this.DBlkGridColumn_Text.DataPropertyName = "DBlkTblColumn_Text";
            resources.ApplyResources(this.DBlkGridColumn_Text, "DBlkGridColumn_Text");
            this.DBlkGridColumn_Text.Name = "DBlkGridColumn_Text";
            this.DBlkGridColumn_Text.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "DBlkTable";
            this.bindingSource1.DataSource = this.dSt;
            // 
            // dSt
            // 
            this.dSt.DataSetName = "NewDataSet";
            this.dSt.Tables.AddRange(new System.Data.DataTable[] {
            this.dBlkDT});
            // 
            // dBlkDT
            // 
            this.dBlkDT.Columns.AddRange(new System.Data.DataColumn[] {
            this.dbtGIDDC,
            this.dbtURLTypeDC,
            this.dbtTypeDC,
            this.dbtVarNameDC,
            this.dbtModeDC,
            this.dbtVisibleDC,
            this.dbtAppendDC,
            this.dbtNameDC,
            this.dbtAliasDC,
            this.dbtUnitCatDC,
            this.dbtUnitDC,
            this.dbtTextDC,
            this.dbtAliasAlignDC,
            this.dbtAliasFontDC,
            this.dbtAliasBoldDC,
            this.dbtAliasItalicDC,
            this.dbtAliasUnderlineDC,
            this.dbtValueAlignDC,
            this.dbtValueFontDC,
            this.dbtValueBoldDC,
            this.dbtValueItalicDC,
            this.dbtValueUnderlineDC,
            this.dbtUnitAlignDC,
            this.dbtUnitFontDC,
            this.dbtUnitBoldDC,
            this.dbtUnitItalicDC,
            this.dbtUnitUnderlineDC,
            this.dbtTextAlignDC,
            this.dbtTextFontDC,
            this.dbtTextBoldDC,
            this.dbtTextItalicDC,
            this.dbtTextUnderlineDC,
            this.dbtValueDC});
            this.dBlkDT.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "DBlkTblColumn_GID",
                        "DBlkTblColumn_URLType",
                        "DBlkTblColumn_Type",
                        "DBlkTblColumn_VarName",
                        "DBlkTblColumn_Mode"}, true)});
            this.dBlkDT.PrimaryKey = new System.Data.DataColumn[] {
        this.dbtGIDDC,
        this.dbtURLTypeDC,
        this.dbtTypeDC,
        this.dbtVarNameDC,
        this.dbtModeDC};
            this.dBlkDT.TableName = "DBlkTable";
            // 
            // dbtGIDDC
            // 
            this.dbtGIDDC.AllowDBNull = false;
            this.dbtGIDDC.Caption = "GID";
            this.dbtGIDDC.ColumnName = "DBlkTblColumn_GID";
            this.dbtGIDDC.DataType = typeof(uint);
            // 
            // dbtURLTypeDC
            // 
            this.dbtURLTypeDC.AllowDBNull = false;
            this.dbtURLTypeDC.Caption = "URLType";
            this.dbtURLTypeDC.ColumnName = "DBlkTblColumn_URLType";
            this.dbtURLTypeDC.DataType = typeof(byte);
            // 
            // dbtTypeDC
            // 
            this.dbtTypeDC.AllowDBNull = false;
            this.dbtTypeDC.Caption = "Type";
            this.dbtTypeDC.ColumnName = "DBlkTblColumn_Type";
            this.dbtTypeDC.DataType = typeof(short);
            // 
            // dbtVarNameDC
            // 
            this.dbtVarNameDC.AllowDBNull = false;
            this.dbtVarNameDC.Caption = "VarName";
            this.dbtVarNameDC.ColumnName = "DBlkTblColumn_VarName";
            // 
            // dbtModeDC
            // 
            this.dbtModeDC.AllowDBNull = false;
            this.dbtModeDC.Caption = "Mode";
            this.dbtModeDC.ColumnName = "DBlkTblColumn_Mode";
            // 
            // dbtVisibleDC
            // 
            this.dbtVisibleDC.Caption = "Visible";
            this.dbtVisibleDC.ColumnName = "DBlkTblColumn_Visible";
            this.dbtVisibleDC.DataType = typeof(bool);
            // 
            // dbtAppendDC
            // 
            this.dbtAppendDC.Caption = "Append";
            this.dbtAppendDC.ColumnName = "DBlkTblColumn_Append";
            this.dbtAppendDC.DataType = typeof(bool);
            // 
            // dbtNameDC
            // 
            this.dbtNameDC.Caption = "Name";
            this.dbtNameDC.ColumnName = "DBlkTblColumn_Name";
            // 
            // dbtAliasDC
            // 
            this.dbtAliasDC.Caption = "Alias";
            this.dbtAliasDC.ColumnName = "DBlkTblColumn_Alias";
            // 
            // dbtUnitCatDC
            // 
            this.dbtUnitCatDC.Caption = "UnitCat";
            this.dbtUnitCatDC.ColumnName = "DBlkTblColumn_UnitCat";
            this.dbtUnitCatDC.DataType = typeof(short);
            // 
            // dbtUnitDC
            // 
            this.dbtUnitDC.Caption = "Unit";
            this.dbtUnitDC.ColumnName = "DBlkTblColumn_Unit";
            // 
            // dbtTextDC
            // 
            this.dbtTextDC.Caption = "Text";
            this.dbtTextDC.ColumnName = "DBlkTblColumn_Text";
            // 
            // dbtAliasAlignDC
            // 
            this.dbtAliasAlignDC.Caption = "AliasAlign";
            this.dbtAliasAlignDC.ColumnName = "DBlkTblColumn_Alias_Align";
            this.dbtAliasAlignDC.DataType = typeof(byte);
            // 
            // dbtAliasFontDC
            // 
            this.dbtAliasFontDC.Caption = "AliasFont";
            this.dbtAliasFontDC.ColumnName = "DBlkTblColumn_Alias_Font";
            // 
            // dbtAliasBoldDC
            // 
            this.dbtAliasBoldDC.Caption = "AliasBold";
            this.dbtAliasBoldDC.ColumnName = "DBlkTblColumn_Alias_Bold";
            this.dbtAliasBoldDC.DataType = typeof(bool);
            // 
            // dbtAliasItalicDC
            // 
            this.dbtAliasItalicDC.Caption = "AliasItalic";
            this.dbtAliasItalicDC.ColumnName = "DBlkTblColumn_Alias_Italic";
            this.dbtAliasItalicDC.DataType = typeof(bool);
            // 
            // dbtAliasUnderlineDC
            // 
            this.dbtAliasUnderlineDC.Caption = "AliasUnderline";
            this.dbtAliasUnderlineDC.ColumnName = "DBlkTblColumn_Alias_Underline";
            this.dbtAliasUnderlineDC.DataType = typeof(bool);
            // 
            // dbtValueAlignDC
            // 
            this.dbtValueAlignDC.Caption = "ValueAlign";
            this.dbtValueAlignDC.ColumnName = "DBlkTblColumn_Value_Align";
            this.dbtValueAlignDC.DataType = typeof(byte);
            // 
            // dbtValueFontDC
            // 
            this.dbtValueFontDC.Caption = "ValueFont";
            this.dbtValueFontDC.ColumnName = "DBlkTblColumn_Value_Font";
            // 
            // dbtValueBoldDC
            // 
            this.dbtValueBoldDC.Caption = "ValueBold";
            this.dbtValueBoldDC.ColumnName = "DBlkTblColumn_Value_Bold";
            this.dbtValueBoldDC.DataType = typeof(bool);
            // 
            // dbtValueItalicDC
            // 
            this.dbtValueItalicDC.Caption = "ValueItalic";
            this.dbtValueItalicDC.ColumnName = "DBlkTblColumn_Value_Italic";
            this.dbtValueItalicDC.DataType = typeof(bool);
            // 
            // dbtValueUnderlineDC
            // 
            this.dbtValueUnderlineDC.Caption = "ValueUnderline";
            this.dbtValueUnderlineDC.ColumnName = "DBlkTblColumn_Value_Underline";
            this.dbtValueUnderlineDC.DataType = typeof(bool);
            // 
            // dbtUnitAlignDC
            // 
            this.dbtUnitAlignDC.Caption = "UnitAlign";
            this.dbtUnitAlignDC.ColumnName = "DBlkTblColumn_Unit_Align";
            this.dbtUnitAlignDC.DataType = typeof(byte);
            // 
            // dbtUnitFontDC
            // 
            this.dbtUnitFontDC.Caption = "UnitFont";
            this.dbtUnitFontDC.ColumnName = "DBlkTblColumn_Unit_Font";
            // 
            // dbtUnitBoldDC
            // 
            this.dbtUnitBoldDC.Caption = "UnitBold";
            this.dbtUnitBoldDC.ColumnName = "DBlkTblColumn_Unit_Bold";
            this.dbtUnitBoldDC.DataType = typeof(bool);
            // 
            // dbtUnitItalicDC
            // 
            this.dbtUnitItalicDC.Caption = "UnitItalic";
            this.dbtUnitItalicDC.ColumnName = "DBlkTblColumn_Unit_Italic";
            this.dbtUnitItalicDC.DataType = typeof(bool);
            // 
            // dbtUnitUnderlineDC
            // 
            this.dbtUnitUnderlineDC.Caption = "UnitUnderline";
            this.dbtUnitUnderlineDC.ColumnName = "DBlkTblColumn_Unit_Underline";
            this.dbtUnitUnderlineDC.DataType = typeof(bool);
            // 
            // dbtTextAlignDC
            // 
            this.dbtTextAlignDC.Caption = "TextAlign";
            this.dbtTextAlignDC.ColumnName = "DBlkTblColumn_Text_Align";
            this.dbtTextAlignDC.DataType = typeof(byte);
            // 
            // dbtTextFontDC
            // 
            this.dbtTextFontDC.Caption = "TextFont";
            this.dbtTextFontDC.ColumnName = "DBlkTblColumn_Text_Font";
            // 
            // dbtTextBoldDC
            // 
            this.dbtTextBoldDC.Caption = "TextBold";
            this.dbtTextBoldDC.ColumnName = "DBlkTblColumn_Text_Bold";
            this.dbtTextBoldDC.DataType = typeof(bool);
            // 
            // dbtTextItalicDC
            // 
            this.dbtTextItalicDC.Caption = "TextItalic";
            this.dbtTextItalicDC.ColumnName = "DBlkTblColumn_Text_Italic";
            this.dbtTextItalicDC.DataType = typeof(bool);
            // 
            // dbtTextUnderlineDC
            // 
            this.dbtTextUnderlineDC.Caption = "TextUnderline";
            this.dbtTextUnderlineDC.ColumnName = "DBlkTblColumn_Text_Underline";
            this.dbtTextUnderlineDC.DataType = typeof(bool);
            // 
            // dbtValueDC
            // 
            this.dbtValueDC.Caption = "Value";
            this.dbtValueDC.ColumnName = "DBlkTblColumn_Value";
            // 
            // midRightPanel
            // 
            this.midRightPanel.Controls.Add(this.m_BtnDn);
            this.midRightPanel.Controls.Add(this.m_BtnUp);
            resources.ApplyResources(this.midRightPanel, "midRightPanel");
            this.midRightPanel.Name = "midRightPanel";
            // 
            // m_BtnDn
            // 
            resources.ApplyResources(this.m_BtnDn, "m_BtnDn");
            this.m_BtnDn.Name = "m_BtnDn";
            this.m_BtnDn.UseVisualStyleBackColor = true;
            this.m_BtnDn.Click += new System.EventHandler(this.m_BtnDn_Click);
            // 
            // m_BtnUp
            // 
            resources.ApplyResources(this.m_BtnUp, "m_BtnUp");
            this.m_BtnUp.BackColor = System.Drawing.Color.Transparent;
            this.m_BtnUp.Name = "m_BtnUp";
            this.m_BtnUp.UseVisualStyleBackColor = false;
            this.m_BtnUp.Click += new System.EventHandler(this.m_BtnUp_Click);
            // 
            // midBottomPanel
            // 
            this.midBottomPanel.Controls.Add(this.TabCompressPanel);
            this.midBottomPanel.Controls.Add(this.GlobalLocalPanel);
            resources.ApplyResources(this.midBottomPanel, "midBottomPanel");
            this.midBottomPanel.Name = "midBottomPanel";
            // 
            // TabCompressPanel
            // 
            this.TabCompressPanel.Controls.Add(this.m_ChkShowBorder);
            this.TabCompressPanel.Controls.Add(this.AliasFlowLayoutPanel);
            this.TabCompressPanel.Controls.Add(this.m_RadTab);
            this.TabCompressPanel.Controls.Add(this.m_RadCompress);
            resources.ApplyResources(this.TabCompressPanel, "TabCompressPanel");
            this.TabCompressPanel.Name = "TabCompressPanel";
            // 
            // m_ChkShowBorder
            // 
            this.m_ChkShowBorder.Checked = true;
            this.m_ChkShowBorder.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.m_ChkShowBorder, "m_ChkShowBorder");
            this.m_ChkShowBorder.Name = "m_ChkShowBorder";
            this.m_ChkShowBorder.UseVisualStyleBackColor = true;
            this.m_ChkShowBorder.Click += new System.EventHandler(this.m_ChkShowBorder_Click);
            // 
            // AliasFlowLayoutPanel
            // 
            this.AliasFlowLayoutPanel.Controls.Add(this.m_BtnLoadAlias);
            this.AliasFlowLayoutPanel.Controls.Add(this.m_BtnSaveAlias);
            resources.ApplyResources(this.AliasFlowLayoutPanel, "AliasFlowLayoutPanel");
            this.AliasFlowLayoutPanel.Name = "AliasFlowLayoutPanel";
            // 
            // m_BtnLoadAlias
            // 
            resources.ApplyResources(this.m_BtnLoadAlias, "m_BtnLoadAlias");
            this.m_BtnLoadAlias.Name = "m_BtnLoadAlias";
            this.m_BtnLoadAlias.UseVisualStyleBackColor = true;
            this.m_BtnLoadAlias.Click += new System.EventHandler(this.m_BtnLoadAlias_Click);
            // 
            // m_BtnSaveAlias
            // 
            resources.ApplyResources(this.m_BtnSaveAlias, "m_BtnSaveAlias");
            this.m_BtnSaveAlias.Name = "m_BtnSaveAlias";
            this.m_BtnSaveAlias.UseVisualStyleBackColor = true;
            this.m_BtnSaveAlias.Click += new System.EventHandler(this.m_BtnSaveAlias_Click);
            // 
            // m_RadTab
            // 
            this.m_RadTab.Checked = true;
            resources.ApplyResources(this.m_RadTab, "m_RadTab");
            this.m_RadTab.Name = "m_RadTab";
            this.m_RadTab.TabStop = true;
            this.m_RadTab.UseVisualStyleBackColor = true;
            this.m_RadTab.Click += new System.EventHandler(this.m_RadTab_Click);
            // 
            // m_RadCompress
            // 
            resources.ApplyResources(this.m_RadCompress, "m_RadCompress");
            this.m_RadCompress.Name = "m_RadCompress";
            this.m_RadCompress.UseVisualStyleBackColor = true;
            this.m_RadCompress.Click += new System.EventHandler(this.m_RadCompress_Click);
            // 
            // GlobalLocalPanel
            // 
            this.GlobalLocalPanel.Controls.Add(this.m_RadLocal);
            this.GlobalLocalPanel.Controls.Add(this.m_RadGlobal);
            resources.ApplyResources(this.GlobalLocalPanel, "GlobalLocalPanel");
            this.GlobalLocalPanel.Name = "GlobalLocalPanel";
            // 
            // m_RadLocal
            // 
            resources.ApplyResources(this.m_RadLocal, "m_RadLocal");
            this.m_RadLocal.Name = "m_RadLocal";
            this.m_RadLocal.TabStop = true;
            this.m_RadLocal.UseVisualStyleBackColor = true;
            this.m_RadLocal.Click += new System.EventHandler(this.m_RadLocal_Click);
            // 
            // m_RadGlobal
            // 
            this.m_RadGlobal.Checked = true;
            resources.ApplyResources(this.m_RadGlobal, "m_RadGlobal");
            this.m_RadGlobal.Name = "m_RadGlobal";
            this.m_RadGlobal.TabStop = true;
            this.m_RadGlobal.UseVisualStyleBackColor = true;
            this.m_RadGlobal.Click += new System.EventHandler(this.m_RadGlobal_Click);
            // 
            // midTopPanel
            // 
            this.midTopPanel.Controls.Add(this.toolPanel);
            this.midTopPanel.Controls.Add(this.previewPanel);
            resources.ApplyResources(this.midTopPanel, "midTopPanel");
            this.midTopPanel.Name = "midTopPanel";
            // 
            // toolPanel
            // 
            this.toolPanel.Controls.Add(this.textToolStrip);
            resources.ApplyResources(this.toolPanel, "toolPanel");
            this.toolPanel.Name = "toolPanel";
            // 
            // textToolStrip
            // 
            resources.ApplyResources(this.textToolStrip, "textToolStrip");
            this.textToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator1,
            this.deleteToolStripButton,
            this.toolStripSeparator2,
            this.boldToolStripButton,
            this.italicToolStripButton,
            this.underlineToolStripButton,
            this.toolStripSeparator3,
            this.alignLeftToolStripButton,
            this.alignCenterToolStripButton,
            this.alignrightToolStripButton,
            this.justifyToolStripButton});
            this.textToolStrip.Name = "textToolStrip";
            this.textToolStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.textToolStrip_ItemClicked);
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.cutToolStripButton, "cutToolStripButton");
            this.cutToolStripButton.Name = "cutToolStripButton";
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.copyToolStripButton, "copyToolStripButton");
            this.copyToolStripButton.Name = "copyToolStripButton";
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.pasteToolStripButton, "pasteToolStripButton");
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.deleteToolStripButton, "deleteToolStripButton");
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // boldToolStripButton
            // 
            this.boldToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.boldToolStripButton, "boldToolStripButton");
            this.boldToolStripButton.Name = "boldToolStripButton";
            // 
            // italicToolStripButton
            // 
            this.italicToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.italicToolStripButton, "italicToolStripButton");
            this.italicToolStripButton.Name = "italicToolStripButton";
            // 
            // underlineToolStripButton
            // 
            this.underlineToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.underlineToolStripButton, "underlineToolStripButton");
            this.underlineToolStripButton.Name = "underlineToolStripButton";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // alignLeftToolStripButton
            // 
            this.alignLeftToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.alignLeftToolStripButton, "alignLeftToolStripButton");
            this.alignLeftToolStripButton.Name = "alignLeftToolStripButton";
            // 
            // alignCenterToolStripButton
            // 
            this.alignCenterToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.alignCenterToolStripButton, "alignCenterToolStripButton");
            this.alignCenterToolStripButton.Name = "alignCenterToolStripButton";
            // 
            // alignrightToolStripButton
            // 
            this.alignrightToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.alignrightToolStripButton, "alignrightToolStripButton");
            this.alignrightToolStripButton.Name = "alignrightToolStripButton";
            // 
            // justifyToolStripButton
            // 
            this.justifyToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.justifyToolStripButton, "justifyToolStripButton");
            this.justifyToolStripButton.Name = "justifyToolStripButton";
            // 
            // previewPanel
            // 
            this.previewPanel.Controls.Add(this.m_BtnPreview);
            resources.ApplyResources(this.previewPanel, "previewPanel");
            this.previewPanel.Name = "previewPanel";
            // 
            // m_BtnPreview
            // 
            resources.ApplyResources(this.m_BtnPreview, "m_BtnPreview");
            this.m_BtnPreview.Name = "m_BtnPreview";
            this.m_BtnPreview.UseVisualStyleBackColor = true;
            this.m_BtnPreview.Click += new System.EventHandler(this.m_BtnPreview_Click);
            // 
            // splitTop
            // 
            resources.ApplyResources(this.splitTop, "splitTop");
            this.splitTop.Name = "splitTop";
            // 
            // splitTop.Panel1
            // 
            this.splitTop.Panel1.Controls.Add(this.m_TabCtrl);
            // 
            // splitTop.Panel2
            // 
            this.splitTop.Panel2.Controls.Add(this.PanelPreviewBox);
            this.splitTop.Panel2.Controls.Add(this.PanelAboveBox);
            // 
            // PanelPreviewBox
            // 
            resources.ApplyResources(this.PanelPreviewBox, "PanelPreviewBox");
            this.PanelPreviewBox.Controls.Add(this.m_PreviewBox);
            this.PanelPreviewBox.Name = "PanelPreviewBox";
            // 
            // m_PreviewBox
            // 
            this.m_PreviewBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.m_PreviewBox, "m_PreviewBox");
            this.m_PreviewBox.Name = "m_PreviewBox";
            this.m_PreviewBox.TabStop = false;
            this.m_PreviewBox.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PreviewBox_Paint);
            this.m_PreviewBox.Resize += new System.EventHandler(this.m_PreviewBox_Resize);
            // 
            // PanelAboveBox
            // 
            resources.ApplyResources(this.PanelAboveBox, "PanelAboveBox");
            this.PanelAboveBox.Name = "PanelAboveBox";
            // 
            // CDatablockEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitTop);
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDatablockEditor";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.CDatablockEditor_Load);
            this.bottomPanel.ResumeLayout(false);
            this.bottomSplit.Panel1.ResumeLayout(false);
            this.bottomSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bottomSplit)).EndInit();
            this.bottomSplit.ResumeLayout(false);
            this.m_TabCtrl.ResumeLayout(false);
            this.dblkTabPage.ResumeLayout(false);
            this.leftSplit.Panel1.ResumeLayout(false);
            this.leftSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.leftSplit)).EndInit();
            this.leftSplit.ResumeLayout(false);
            this.leftTableLayout.ResumeLayout(false);
            this.C0R0Panel.ResumeLayout(false);
            this.devSelectionPanel.ResumeLayout(false);
            this.devSelectionPanel.PerformLayout();
            this.C0R1Panel.ResumeLayout(false);
            this.acdcPanel.ResumeLayout(false);
            this.acdcPanel.PerformLayout();
            this.devFilterPanel.ResumeLayout(false);
            this.devFilterPanel.PerformLayout();
            this.C1R0Panel.ResumeLayout(false);
            this.urlTypePanel.ResumeLayout(false);
            this.C1R1Panel.ResumeLayout(false);
            this.studyPanel.ResumeLayout(false);
            this.studyPanel.PerformLayout();
            this.C2R0Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DBlkGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dBlkDT)).EndInit();
            this.midRightPanel.ResumeLayout(false);
            this.midBottomPanel.ResumeLayout(false);
            this.TabCompressPanel.ResumeLayout(false);
            this.TabCompressPanel.PerformLayout();
            this.AliasFlowLayoutPanel.ResumeLayout(false);
            this.GlobalLocalPanel.ResumeLayout(false);
            this.GlobalLocalPanel.PerformLayout();
            this.midTopPanel.ResumeLayout(false);
            this.toolPanel.ResumeLayout(false);
            this.toolPanel.PerformLayout();
            this.textToolStrip.ResumeLayout(false);
            this.textToolStrip.PerformLayout();
            this.previewPanel.ResumeLayout(false);
            this.splitTop.Panel1.ResumeLayout(false);
            this.splitTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitTop)).EndInit();
            this.splitTop.ResumeLayout(false);
            this.PanelPreviewBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_PreviewBox)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the field by reference, so a caller can read it and also assign a new template
        /// name straight into m_sCurrentTemplate.
        /// </summary>
        public ref string CurrentTemplate()
        {
            return ref m_sCurrentTemplate;
        }
        /// <summary>
        /// Only stores the flag; ClickDeviceTypeRadioBtn and m_DeviceFilter_ItemCheck read it when
        /// they run, so it needs to be set before those run to affect them.
        /// </summary>
        public void SetInitialFromGIS(bool fromGIS)
        {
            m_bFromGIS = fromGIS;
        }

        /// <summary>
        /// Syncs in one of two directions. With true, the radio buttons' state is copied into
        /// m_bShowAC/m_bShowDC. With false, the flags are pushed back onto the radio buttons,
        /// except that in GIS mode AC is forced on and both buttons are hidden.
        /// </summary>
        private void ClickDeviceTypeRadioBtn(bool bClicked)
        {
            if (bClicked)
            {
                m_bShowAC = m_ACRad.Checked;
                // On this path DC is always the opposite of AC, so exactly one of the two flags
                // ends up true.
                m_bShowDC = !m_bShowAC;
            }
            else
            {
                if (m_bFromGIS)
                {
                    m_ACRad.Checked = true;
                    m_DCRad.Checked = false;
                    m_ACRad.Hide();
                    m_DCRad.Hide();
                }
                else
                {
                    m_ACRad.Checked = m_bShowAC;
                    m_DCRad.Checked = !m_bShowAC;
                }
            }
        }
        /// <summary>
        /// Passes the form's native window handle, as a raw pointer, to Module1.cpfr and returns
        /// whatever that gives back; the pointer casts need an unsafe context.
        /// </summary>
        unsafe FenbeRex.NorritixNativeHandle* GetMainWnd()
        {
            return Module1.cpfr((FenbeRex.IntValue4*)Handle.ToPointer());
        }

        /// <summary>
        /// Callers pass either the index of the device filter item that changed or -1 for an AC/DC
        /// change; the value goes to SetActiveDatablockType with 0 as the second argument.
        /// </summary>
        private void InitSelectedDatablockType(int datablockType)
        {
            SetActiveDatablockType(datablockType, 0);
        }

        private void SetRelatedEnabled()
        {

            if (m_nStudyMode == 1)
            {
                C1R1Panel.Visible = false;
            }
            else
            {
                C1R1Panel.Visible = true;
                 
                if (m_nStudyMode == 0)
                {
                    labStudy.Text = "Study Related Input";
                }
                else
                {
                    labStudy.Text = "Study Related Result";
                }
            }
        }

        /// <summary>
        /// Returns the upper-cased names of the checked study entries only. When there are no
        /// entries at all it returns just "OTHERS"; when there are entries but none is checked it
        /// returns an empty list.
        /// </summary>
        private List<string> FirseLoadSelectedListID()
        {
            List<string> listIDStr = new List<string>();
            foreach (CDBlkTOCEntry pTocEntry in m_TocEntries)
            {
                if (pTocEntry.@checked)
                {
                    listIDStr.Add(pTocEntry.Name.ToUpper());
                }
            }
            if (m_TocEntries.Count == 0)
                listIDStr.Add("OTHERS");
            return listIDStr;
        }
        /// <summary>
        /// Same as FirseLoadSelectedListID but ignores the checked state: every entry's upper-cased
        /// name is returned, or just "OTHERS" when the list is empty.
        /// </summary>
        private List<string> LoadSelectedListID()
        {
            List<string> listIDStr = new List<string>();
            foreach (CDBlkTOCEntry pTocEntry in m_TocEntries)
            {
                listIDStr.Add(pTocEntry.Name.ToUpper());
            }
            if (m_TocEntries.Count == 0)
                listIDStr.Add("OTHERS");
            return listIDStr;
        }

        /// <summary>
        /// Add needs at least one URL field selected, and Remove needs at least one selected grid
        /// row; each button is enabled or disabled on its own.
        /// </summary>
        private void EnabledRowEditBtn()
        {
            if (m_URLFields.Items.Count > 0 && m_URLFields.SelectedIndex > -1)
            {
                m_BtnAdd.Enabled = true;
            }
            else
            {
                m_BtnAdd.Enabled = false;
            }
            if (m_DBlkGrid.RowCount > 0 && m_DBlkGrid.SelectedRows.Count > 0)
            {
                m_BtnRemove.Enabled = true;
            }
            else
            {
                m_BtnRemove.Enabled = false;
            }
        }
        /// <summary>
        /// Up and Down are enabled only when exactly one row is selected, and each is disabled at
        /// its own edge. Example: with 5 rows and row 4 selected, Up is enabled and Down is
        /// disabled; with 2 rows selected, both are disabled.
        /// </summary>
        private void EnabledOrderEditBtn()
        {
            if (m_DBlkGrid.RowCount > 0 && m_DBlkGrid.SelectedRows.Count == 1)
            {
                if (m_DBlkGrid.SelectedRows[0].Index == 0)
                {
                    m_BtnUp.Enabled = false;
                }
                else
                {
                    m_BtnUp.Enabled = true;
                }
                if (m_DBlkGrid.SelectedRows[0].Index == m_DBlkGrid.RowCount - 1)
                {
                    m_BtnDn.Enabled = false;
                }
                else
                {
                    m_BtnDn.Enabled = true;
                }
            }
            else
            {
                m_BtnUp.Enabled = false;
                m_BtnDn.Enabled = false;
            }
        }

        /// <summary>
        /// Looks up sTarget as a key by scanning the map in order; it returns null when no key
        /// matches.
        /// </summary>
        private string GetTypeByValue(string sTarget)
        {
            string sTypeRet = null;
            foreach (KeyValuePair<string, string> pIdType in m_IdTypeMap)
            {
                if (sTarget == pIdType.Key)
                {
                    sTypeRet = pIdType.Value;
                    break;
                }
            }
            return sTypeRet;
        }
        /// <summary>
        /// Turns the selected device name into its numeric type through GetIDByType. The result is
        /// 0 both when nothing is selected and when the name is not found.
        /// </summary>
        private uint GetSelectedDBlkType()
        {
            int iRet = 0;
            object sSelectedType = m_DeviceSelection.SelectedItem;
            if (sSelectedType != null)
            {
                string sSelectedType1 = sSelectedType.ToString();
                iRet = (int)GetIDByType(sSelectedType1);


            }
            return (uint)iRet;
        }
        /// <summary>
        /// Reverse lookup from display name to numeric key. It returns the first matching key in
        /// the dictionary's enumeration order, or 0 when sType is null, empty, only whitespace, or
        /// not present.
        /// </summary>
        private uint GetIDByType(string sType)
        {
            uint iRet = 0;
            if (!string.IsNullOrEmpty(sType) && !string.IsNullOrWhiteSpace(sType))
            {
                foreach (KeyValuePair<uint, string> pIdTyper in m_DBlkTypeMap)
                {
                    if (pIdTyper.Value == sType)
                    {
                        iRet = pIdTyper.Key;
                        break;
                    }
                }
            }
            return iRet;
        }

        /// <summary>
        /// Turns the shown text of the selected URL field back into its variable name and drops the
        /// flag. It returns null when nothing is selected; with several items selected,
        /// SelectedItem gives only one of them.
        /// </summary>
        private string GetSelectedDatablockVarName()
        {
            object sSelectedVar = m_URLFields.SelectedItem;


            if (sSelectedVar == null)
            {
                return null;
            }

            string data = sSelectedVar.ToString();
            int nDefFlag = -1;

            string rev=GetVarName(data,ref nDefFlag );
            return rev;
        }
        /// <summary>
        /// Searches m_VarNameMap by shown text rather than by key. Example: for the entry "A" -&gt;
        /// ("a-text", 2), the target "a-text" returns "A" and sets nisKeyFlag to 2. Any target with
        /// no match returns null and leaves the flag at -1.
        /// </summary>
        private string GetVarName(string sTarget, ref int nisKeyFlag)
        {

            string result = null;
            // The flag is reset first, so every path that finds no match, including an empty
            // target or a null map, reports -1.
            nisKeyFlag = -1;
            if (!string.IsNullOrEmpty(sTarget))
            {

                Dictionary<string, KeyValuePair<string, int>> ptr = m_VarNameMap;
                if (ptr != null)
                {

                    foreach (KeyValuePair<string, KeyValuePair<string, int>> VrKeyValuePair in ptr)
                    {
                        var valueStr = VrKeyValuePair.Value;
                        if (valueStr.Key == sTarget)
                        {
                            result = VrKeyValuePair.Key;
                            var intPair =VrKeyValuePair.Value;
                            nisKeyFlag = intPair.Value;
                            break;
                        }

                    }
                }


            }

            return result;
        }
        /// <summary>
        /// Copies every field of the entry into the row by column position; the positions must
        /// follow the column order declared for dBlkDT. The key fields (positions 0 to 4) come
        /// first, and those columns do not allow DBNull.
        /// </summary>
        private void LoadRow2Entry(ref CDBlkEditorEntry pEntry, ref DataRow pRow)
        {
            pRow[0] = pEntry.gid;
            pRow[1] = pEntry.urlType;
            pRow[2] = pEntry.type;
            pRow[3] = pEntry.varName;
            pRow[4] = pEntry.mode;
            pRow[5] = pEntry.visible;
            pRow[6] = pEntry.append;
            pRow[7] = pEntry.name;
            pRow[8] = pEntry.alias;
            pRow[9] = pEntry.unitCat;
            pRow[10] = pEntry.unit;
            pRow[11] = pEntry.text;
            pRow[12] = pEntry.aliasAlign;
            pRow[13] = pEntry.aliasFontName;
            pRow[14] = pEntry.aliasBold;
            pRow[15] = pEntry.aliasItalic;
            pRow[16] = pEntry.aliasUnderline;
            pRow[17] = pEntry.valueAlign;
            pRow[18] = pEntry.valueFontName;
            pRow[19] = pEntry.valueBold;
            pRow[20] = pEntry.valueItalic;
            pRow[21] = pEntry.valueUnderline;
            pRow[22] = pEntry.unitAlign;
            pRow[23] = pEntry.unitFontName;
            pRow[24] = pEntry.unitBold;
            pRow[25] = pEntry.unitItalic;
            pRow[26] = pEntry.unitUnderline;
            pRow[27] = pEntry.textAlign;
            pRow[28] = pEntry.textFontName;
            pRow[29] = pEntry.textBold;
            pRow[30] = pEntry.textItalic;
            pRow[31] = pEntry.textUnderline;
            // The Value column is not taken from the entry; it always gets this fixed text.
            pRow[32] = "value";

        }
        /// <summary>
        /// A DataTable has no way to move a row, so the values are copied into a fresh row, the old
        /// row is removed, and the copy is inserted at nIdx, which counts positions after the
        /// removal. The removal has to come first: the copy has the same primary key, and inserting
        /// it while the original is still present would break Constraint1. A row that is not in its
        /// table is left untouched.
        /// </summary>
        private void MoveOrderRow(DataRow pDr, int nIdx)
        {
            DataTable pDt = pDr.Table;
            if (pDt.Rows.IndexOf(pDr) >= 0)
            {
                DataRow pDrNew = pDt.NewRow();
                for (int i = 0; i < pDr.ItemArray.Length; ++i)
                {
                    pDrNew[i] = pDr[i];

                }
                pDt.Rows.Remove(pDr);
                pDt.Rows.InsertAt(pDrNew, nIdx);
                // Commits the pending insert for the whole table, so every row's change state
                // becomes Unchanged after a move.
                pDt.AcceptChanges();
            }
        }
        /// <summary>
        /// Moves the one selected row a single step by taking the table index of its grid neighbour
        /// as the insert position for MoveOrderRow. Example (up): selected at 3, the neighbour at
        /// 2; the selected row is removed from 3 and inserted at 2, and the neighbour moves to 3.
        /// Example (down): selected at 3, the neighbour at 4; after the removal the neighbour moves
        /// to 3, and the insert at 4 puts the selected row below it. This works only while the grid
        /// order matches the table order.
        /// </summary>
        private void OrderSelectedRow(bool bUpper)
        {
            if (m_DBlkGrid.RowCount != 0 && m_DBlkGrid.SelectedRows.Count == 1)
            {
                if (bUpper)
                {
                    if (m_DBlkGrid.SelectedRows[0].Index == 0)
                    {
                        return;
                    }

                }
                else
                {
                    if (m_DBlkGrid.SelectedRows[0].Index == m_DBlkGrid.RowCount - 1)
                    {
                        return;
                    }
                }


                // Grid index of the neighbour the row will swap with; it is also where the moved
                // row ends up and gets selected again.
                int dstIndex = m_DBlkGrid.SelectedRows[0].Index;
                if (bUpper)
                {
                    if (dstIndex > 0)
                    {
                        dstIndex--;
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    if (dstIndex < m_DBlkGrid.RowCount - 1)
                    {
                        dstIndex++;
                    }
                    else
                    {
                        return;
                    }
                }
                var curRow = m_DBlkGrid.Rows[dstIndex].DataBoundItem as DataRowView;
                if (curRow == null)
                {
                    Debug.Assert(false);
                    return;
                }
                var curDRow = curRow.Row;
                if (curDRow == null)
                {
                    Debug.Assert(false);
                    return;
                }

                int curRowIndex = dBlkDT.Rows.IndexOf(curDRow);
                if (curRowIndex > -1)
                {
                    var selectRow = m_DBlkGrid.SelectedRows[0].DataBoundItem as DataRowView;
                    if (selectRow == null)
                    {
                        Debug.Assert(false);
                        return;
                    }
                    var melnetorDRow = selectRow.Row;
                    if (melnetorDRow == null)
                    {
                        Debug.Assert(false);
                        return;
                    }

                    // Selection is cleared before the move and set again on dstIndex at the end,
                    // so the row that moved is the one left selected.
                    m_DBlkGrid.ClearSelection();


                    MoveOrderRow(melnetorDRow, curRowIndex);
                    m_DBlkGrid.Refresh();
                    RefreshOrderButtons();
                    // If the new position is outside the visible rows, the grid scrolls. Moving up
                    // puts the row at the top of the view; moving down puts it at the bottom.
                    // Example: 10 rows shown from 20, moving down to 30 gives 30 - 10 + 1 = 21, so
                    // rows 21 to 30 are shown.
                    int pCurCou = m_DBlkGrid.DisplayedRowCount(false);
                    int pDisplayIdx = m_DBlkGrid.FirstDisplayedScrollingRowIndex;
                    if (dstIndex < pDisplayIdx || dstIndex > pDisplayIdx + pCurCou - 1)
                    {
                        int newIdx = dstIndex;
                        if (!bUpper)
                        {
                            newIdx = dstIndex - pCurCou + 1;
                        }
                        // Clamps the scroll target into the valid row range, for lists shorter
                        // than the visible area.
                        if (newIdx < 0)
                        {
                            newIdx = 0;
                        }
                        else if (newIdx >= m_DBlkGrid.RowCount - 1)
                        {
                            newIdx = m_DBlkGrid.RowCount - 1;
                        }
                        m_DBlkGrid.FirstDisplayedScrollingRowIndex = newIdx;
                    }
                    m_DBlkGrid.Rows[dstIndex].Selected = true;
                }


            }
        }


        /// <summary>
        /// Changes style flags in the bound row. colIndex -1 applies the change to all four text
        /// columns; otherwise only the matching column changes, and any other column index does
        /// nothing. Bold, italic and underline are toggled; align is overwritten with formatType.
        /// Positions: Alias 12 to 16, Value 17 to 21, Unit 22 to 26, Text 27 to 31, ordered align,
        /// font name, bold, italic, underline. The font names are never changed here.
        /// </summary>
        private void UpdateRowFormat(int rowIndex, int colIndex, CDBlkEditorEntryFormatCats formatCats, byte formatType)
        {
            if (rowIndex >= 0 && rowIndex < m_DBlkGrid.RowCount)
            {
                if (colIndex == -1 || colIndex == DBlkGridColumn_Alias.Index || colIndex == DBlkGridColumn_Value.Index || colIndex == DBlkGridColumn_Unit.Index || colIndex == DBlkGridColumn_Text.Index)
                {
                    DataGridViewRow selectedRow = m_DBlkGrid.Rows[rowIndex];
                    if (selectedRow != null)
                    {
                        var myRow = selectedRow.DataBoundItem as DataRowView;
                        if (myRow == null)
                        {
                            Debug.Assert(false);
                            return;
                        }
                        // The column writes are grouped in a single edit on the row view and
                        // committed together at EndEdit.
                        myRow.BeginEdit();
                        if (formatCats == CDBlkEditorEntryFormatCats.ENTRY_FORMAT_CAT_BOLD)
                        {
                            if (colIndex == DBlkGridColumn_Alias.Index || colIndex == -1)
                            {
                                // Net effect is negation: true becomes 0 and then false, false
                                // becomes 1 and then true. The bool cast throws on a DBNull cell;
                                // textToolStrip_ItemClicked catches that.
                                byte newVal = (byte)((bool)myRow[14] ? 0 : 1);
                                myRow[14] = newVal == 1;
                            }
                            if (colIndex == DBlkGridColumn_Value.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[19] ? 0 : 1);
                                myRow[19] = newVal == 1;
                            }
                            if (colIndex == DBlkGridColumn_Unit.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[24] ? 0 : 1);
                                myRow[24] = newVal == 1;
                            }
                            if (colIndex == DBlkGridColumn_Text.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[29] ? 0 : 1);
                                myRow[29] = newVal == 1;
                            }
                        }
                        else if (formatCats == CDBlkEditorEntryFormatCats.ENTRY_FORMAT_CAT_ITALIC)
                        {
                            if (colIndex == DBlkGridColumn_Alias.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[15] ? 0 : 1);
                                myRow[15] = newVal == 1;
                            }
                            if (colIndex == DBlkGridColumn_Value.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[20] ? 0 : 1);
                                myRow[20] = newVal == 1;
                            }
                            if (colIndex == DBlkGridColumn_Unit.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[25] ? 0 : 1);
                                myRow[25] = newVal == 1;
                            }
                            if (colIndex == DBlkGridColumn_Text.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[30] ? 0 : 1);
                                myRow[30] = newVal == 1;
                            }
                        }
                        else if (formatCats == CDBlkEditorEntryFormatCats.ENTRY_FORMAT_CAT_UNDERLINE)
                        {
                            if (colIndex == DBlkGridColumn_Alias.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[16] ? 0 : 1);
                                myRow[16] = newVal == 1;
                            }
                            if (colIndex == DBlkGridColumn_Value.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[21] ? 0 : 1);
                                myRow[21] = newVal == 1;
                            }
                            if (colIndex == DBlkGridColumn_Unit.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[26] ? 0 : 1);
                                myRow[26] = newVal == 1;
                            }
                            if (colIndex == DBlkGridColumn_Text.Index || colIndex == -1)
                            {
                                byte newVal = (byte)((bool)myRow[31] ? 0 : 1);
                                myRow[31] = newVal == 1;
                            }
                        }
                        else if (formatCats == CDBlkEditorEntryFormatCats.ENTRY_FORMAT_CAT_ALIGN)
                        {
                            if (colIndex == DBlkGridColumn_Alias.Index || colIndex == -1)
                            {
                                myRow[12] = formatType;
                            }
                            if (colIndex == DBlkGridColumn_Value.Index || colIndex == -1)
                            {
                                myRow[17] = formatType;
                            }
                            if (colIndex == DBlkGridColumn_Unit.Index || colIndex == -1)
                            {
                                myRow[22] = formatType;
                            }
                            if (colIndex == DBlkGridColumn_Text.Index || colIndex == -1)
                            {
                                myRow[27] = formatType;
                            }
                        }
                        myRow.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// While the preview pane is collapsed, the Visible, Append and Name columns are shown;
        /// while the preview is open, they are hidden.
        /// </summary>
        private void LeftPanelCollapResume()
        {
            if (splitTop.Panel2Collapsed)
            {
                this.DBlkGridColumn_Visible.Visible = true;
                this.DBlkGridColumn_Append.Visible = true;
                this.DBlkGridColumn_Name.Visible = true;

            }
            else
            {
                this.DBlkGridColumn_Visible.Visible = false;
                this.DBlkGridColumn_Append.Visible = false;
                this.DBlkGridColumn_Name.Visible = false;
            }
        }
        /// <summary>
        /// Keeps the last filter item (8 in GIS mode, 6 otherwise) exclusive with the items before
        /// it. Checking it unchecks all the others; checking any other item unchecks it. Unchecking
        /// it when no other item is checked checks all of them; unchecking the last checked other
        /// item checks it. Example (not GIS): only item 2 is checked, the user unchecks 2, so item
        /// 6 is checked. The flag keeps the nested ItemCheck events from SetItemChecked from
        /// running this logic again.
        /// </summary>
        private void m_DeviceFilter_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!m_bLoading && !m_bFilterChanging)
            {
                m_bFilterChanging = true;
                // The reload runs with the changed index before the companion items are adjusted.
                ReloadDBlksByConds(e.Index);
                if (m_bFromGIS)
                {
                    if (e.Index == 8)
                    {
                        if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                        {
                            for (int i = 0; i < 8; ++i)
                            {
                                m_DeviceFilter.SetItemChecked(i, false);
                            }
                        }
                        else
                        {
                            bool bAnyChecked = false;
                            for (int i = 0; i < 8; ++i)
                            {
                                if (m_DeviceFilter.GetItemChecked(i))
                                {
                                    bAnyChecked = true;
                                    break;
                                }
                            }
                            if (!bAnyChecked)
                            {
                                for (int i = 0; i < 8; ++i)
                                {
                                    m_DeviceFilter.SetItemChecked(i, true);
                                }
                            }

                        }
                    }
                    else
                    {
                        if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                        {
                            if (m_DeviceFilter.GetItemChecked(8))
                            {
                                m_DeviceFilter.SetItemChecked(8, false);
                            }
                        }
                        else
                        {
                            // ItemCheck fires before the item's state changes, so
                            // GetItemChecked(e.Index) would still give the old value; the loop
                            // skips e.Index and looks only at the other items.
                            bool bOtherChecked = false;
                            for (int i = 0; i < 8; ++i)
                            {
                                if (i != e.Index && m_DeviceFilter.GetItemChecked(i))
                                {
                                    bOtherChecked = true;
                                    break;
                                }
                            }
                            if (!bOtherChecked)
                            {
                                m_DeviceFilter.SetItemChecked(8, true);
                            }
                        }
                    }
                }
                else
                {
                    if (e.Index == 6)
                    {
                        if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                        {
                            for (int i = 0; i < 6; ++i)
                            {
                                m_DeviceFilter.SetItemChecked(i, false);
                            }
                        }
                        else
                        {
                            bool bAnyChecked = false;
                            for (int i = 0; i < 6; ++i)
                            {
                                if (m_DeviceFilter.GetItemChecked(i))
                                {
                                    bAnyChecked = true;
                                    break;
                                }
                            }
                            if (!bAnyChecked)
                            {
                                for (int i = 0; i < 6; ++i)
                                {
                                    m_DeviceFilter.SetItemChecked(i, true);
                                }
                            }

                        }
                    }
                    else
                    {
                        if (e.NewValue == System.Windows.Forms.CheckState.Checked)
                        {
                            if (m_DeviceFilter.GetItemChecked(6))
                            {
                                m_DeviceFilter.SetItemChecked(6, false);
                            }
                        }
                        else
                        {
                            bool bOtherChecked = false;
                            for (int i = 0; i < 6; ++i)
                            {
                                if (i != e.Index && m_DeviceFilter.GetItemChecked(i))
                                {
                                    bOtherChecked = true;
                                    break;
                                }
                            }
                            if (!bOtherChecked)
                            {
                                m_DeviceFilter.SetItemChecked(6, true);
                            }
                        }
                    }
                }
                InitSelectedDatablockType(e.Index);
                m_bFilterChanging = false;
            }
        }
        /// <summary>
        /// Toggles the preview pane. Opening it multiplies the left minimum size and the splitter
        /// distance by the width scale; closing it divides them again. Example: factor 1.5 and
        /// distance 400 give 600 when opened and 400 when closed, apart from truncation by the int
        /// cast. The column visibility is then updated to match.
        /// </summary>
        private void m_BtnPreview_Click(object sender, EventArgs e)
        {

            if (splitTop.Panel2Collapsed)
            {
                double dDataBoundItem_t = (float)(splitTop.Panel1MinSize);
                splitTop.Panel1MinSize = (int)(this.m_ScaleFactor.Width * dDataBoundItem_t);
                double dDataBoundItem_t1 = (float)(splitTop.SplitterDistance);
                splitTop.SplitterDistance = (int)((double)this.m_ScaleFactor.Width * (double)dDataBoundItem_t1);
                splitTop.Panel2Collapsed = false;
            }
            else
            {
                double dDataBoundItem_t = (float)(splitTop.Panel1MinSize);
                splitTop.Panel1MinSize = (int)(dDataBoundItem_t / (double)this.m_ScaleFactor.Width);
                double dDataBoundItem_t1 = (float)(splitTop.SplitterDistance);
                splitTop.SplitterDistance = (int)(dDataBoundItem_t1 / (float)this.m_ScaleFactor.Width);
                splitTop.Panel2Collapsed = true;
            }
            LeftPanelCollapResume();

        }
        /// <summary>
        /// A user's change of device reloads the URL field list and the study view, and repaints
        /// the preview; changes made during loading are ignored.
        /// </summary>
        private void m_DeviceSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bLoading)
            {
                ClickURLTypeComboBox(true);
                RefreshStudyView();
                m_PreviewBox.Invalidate();
            }
        }
        /// <summary>
        /// m_bModified is set even when OrderSelectedRow refused the move at the top edge.
        /// </summary>
        private void m_BtnUp_Click(object sender, EventArgs e)
        {
            OrderSelectedRow(true);
            m_bModified = true;
            m_PreviewBox.Invalidate();
        }
        private void m_BtnDn_Click(object sender, EventArgs e)
        {
            OrderSelectedRow(false);
            m_bModified = true;
            m_PreviewBox.Invalidate();
        }
        private void m_URLFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnabledRowEditBtn();
        }
        /// <summary>
        /// Picking the same template again does nothing. Unsaved edits are saved under the old name
        /// before m_sCurrentTemplate is overwritten; reversing that order would save them under the
        /// new template's name.
        /// </summary>
        private void m_DBlkList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string sSelectedType = m_DBlkList.SelectedItem.ToString();
            if (sSelectedType != m_sCurrentTemplate)
            {
                if (m_bModified)
                {
                    SaveCurrentDatablock(m_sCurrentTemplate);
                    m_bModified = false;
                }
                m_sCurrentTemplate = sSelectedType;
                SetActiveDatablockType(sSelectedType);
                ClickURLTypeComboBox(false);
                RefreshStudyView();
                m_PreviewBox.Invalidate();

            }
        }
        /// <summary>
        /// Ends any open cell edit first, so the typed value reaches the table and CellValueChanged
        /// sets m_bModified before the check. Closing with OK then gives DialogResult.OK through
        /// the button's setting.
        /// </summary>
        private void m_BtnOK_Click(object sender, EventArgs e)
        {
            if (m_DBlkGrid.IsCurrentCellInEditMode)
            {
                m_DBlkGrid.EndEdit();
            }
            if (m_bModified)
            {
                SaveCurrentDatablock(m_sCurrentTemplate);
                m_bModified = false;
            }
            Close();
        }
        /// <summary>
        /// Closes without saving; any pending edits in the table are dropped.
        /// </summary>
        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// These AC/DC check boxes set only their own flag, so both, or neither, may be on; the
        /// datablock type is then reset with -1.
        /// </summary>
        private void m_AC_Click(object sender, EventArgs e)
        {
            m_bShowAC = m_AC.Checked;
            InitSelectedDatablockType(-1);
        }
        private void m_DC_Click(object sender, EventArgs e)
        {
            m_bShowDC = m_DC.Checked;
            InitSelectedDatablockType(-1);
        }
        /// <summary>
        /// Reacts only to selection changes made outside loading. It refreshes the row and order
        /// buttons, and enables the format toolbar when any row is selected or any selected cell is
        /// in the Alias, Value, Unit or Text columns.
        /// </summary>
        private void m_DBlkGrid_RowStateChanged(object sender, System.Windows.Forms.DataGridViewRowStateChangedEventArgs e)
        {

            if (!m_bLoading && e.Row != null)
            {


                if (e.StateChanged == DataGridViewElementStates.Selected)
                {
                    EnabledRowEditBtn();
                    EnabledOrderEditBtn();
                    bool bAttrNodeSelected = false;
                    foreach (DataGridViewCell cell in m_DBlkGrid.SelectedCells)
                    {
                        if (cell.ColumnIndex == DBlkGridColumn_Alias.Index || cell.ColumnIndex == DBlkGridColumn_Value.Index || cell.ColumnIndex == DBlkGridColumn_Unit.Index || cell.ColumnIndex == DBlkGridColumn_Text.Index)
                        {
                            bAttrNodeSelected = true;
                        }
                    }

                    if (m_DBlkGrid.SelectedRows.Count <= 0 && !bAttrNodeSelected)
                    {
                        textToolStrip.Enabled = false;
                    }
                    else
                    {
                        textToolStrip.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Any cell edit marks the template as changed and redraws the preview.
        /// </summary>
        private void m_DBlkGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            m_bModified = true;
            m_PreviewBox.Invalidate();
        }
        /// <summary>
        /// Shows each row's stored style in the four text columns. Example: bold and underline both
        /// true with align 1 gives a Bold|Underline font aligned MiddleLeft; align 0 gives center
        /// and any other value gives right, matching the toolbar codes. Row 0's Append cell is
        /// shown empty when it is a text-box cell. Any exception, such as a cast from DBNull, is
        /// caught, so the cell keeps its default style and painting goes on.
        /// </summary>
        private void m_DBlkGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.Value != null)
                {
                    if (e.RowIndex == 0 && e.ColumnIndex == DBlkGridColumn_Append.Index && m_DBlkGrid[e.ColumnIndex, e.RowIndex].GetType() == typeof(DataGridViewTextBoxCell))
                    {
                        e.Value = string.Empty;
                        e.FormattingApplied = true;
                    }
                    if (e.RowIndex > -1)
                    {
                        if (e.ColumnIndex == DBlkGridColumn_Alias.Index || e.ColumnIndex == DBlkGridColumn_Unit.Index || e.ColumnIndex == DBlkGridColumn_Text.Index || e.ColumnIndex == DBlkGridColumn_Value.Index)
                        {
                            DataGridViewRow curRow = m_DBlkGrid.Rows[e.RowIndex];
                            var myRow = curRow.DataBoundItem as DataRowView;
                            if (myRow != null)
                            {
                                byte align;
                                bool bBold, bItalic, bUnderline;
                                if (e.ColumnIndex == DBlkGridColumn_Alias.Index)
                                {
                                    align = (byte)myRow[12];
                                    bBold = (bool)myRow[14];
                                    bItalic = (bool)myRow[15];
                                    bUnderline = (bool)myRow[16];
                                }
                                else if (e.ColumnIndex == DBlkGridColumn_Value.Index)
                                {
                                    align = (byte)myRow[17];
                                    bBold = (bool)myRow[19];
                                    bItalic = (bool)myRow[20];
                                    bUnderline = (bool)myRow[21];
                                }
                                else if (e.ColumnIndex == DBlkGridColumn_Unit.Index)
                                {
                                    align = (byte)myRow[22];
                                    bBold = (bool)myRow[24];
                                    bItalic = (bool)myRow[25];
                                    bUnderline = (bool)myRow[26];
                                }
                                else
                                {
                                    align = (byte)myRow[27];
                                    bBold = (bool)myRow[29];
                                    bItalic = (bool)myRow[30];
                                    bUnderline = (bool)myRow[31];
                                }
                                Font newFont = null;
                                FontStyle style = bBold ? FontStyle.Bold : FontStyle.Regular;
                                if (bItalic)
                                {
                                    style |= FontStyle.Italic;
                                }
                                if (bUnderline)
                                {
                                    style |= FontStyle.Underline;
                                }
                                // The new font starts from the cell's own font if it has one,
                                // otherwise from the grid default; if neither exists, the font
                                // stays unchanged.
                                if (e.CellStyle.Font != null)
                                {
                                    newFont = new Font(e.CellStyle.Font, style);
                                }
                                else if (m_DBlkGrid.DefaultCellStyle != null && m_DBlkGrid.DefaultCellStyle.Font != null)
                                {
                                    newFont = new Font(m_DBlkGrid.DefaultCellStyle.Font, style);
                                }
                                if (newFont != null)
                                {
                                    e.CellStyle.Font = newFont;
                                }
                                if (align == 0)
                                {
                                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                }
                                else if (align == 1)
                                {
                                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                }
                                else
                                {
                                    e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                ex.Message?.ToString();
            }
        }
        /// <summary>
        /// Flips the stored checked state of the matching study entry rather than reading
        /// e.NewValue, which assumes the list and m_TocEntries have the same order and length.
        /// Out-of-range indexes skip the toggle, but the URL fields and study view are still
        /// reloaded.
        /// </summary>
        private void m_StudyList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!m_bLoading)
            {
                if (e.Index > -1 && e.Index < m_TocEntries.Count)
                {

                    m_TocEntries[e.Index].@checked = m_TocEntries[e.Index].@checked ? false : true;
                    FilterStudyBranch(m_TocEntries[e.Index].Name);
                }
                ClickURLTypeComboBox(false);
                RefreshStudyView();

            }
        }
        /// <summary>
        /// Marks the block as modified only when the choice really switches to Global.
        /// </summary>
        private void m_RadGlobal_Click(object sender, EventArgs e)
        {
            if (!m_bGlobal)
            {
                m_bGlobal = true;
                m_bModified = true;
            }
        }
        /// <summary>
        /// Mirror of m_RadGlobal_Click: a click marks the block modified only when the choice
        /// actually switches to Local.
        /// </summary>
        private void m_RadLocal_Click(object sender, EventArgs e)
        {
            if (m_bGlobal)
            {
                m_bGlobal = false;
                m_bModified = true;
            }
        }
        /// <summary>
        /// Tab and Compress are exclusive. Only a real switch marks the template modified and
        /// repaints the preview; clicking the choice already active does nothing.
        /// </summary>
        private void m_RadTab_Click(object sender, EventArgs e)
        {
            if (m_bCompress)
            {
                m_bCompress = false;
                m_bModified = true;
                m_PreviewBox.Invalidate();
            }

        }
        private void m_RadCompress_Click(object sender, EventArgs e)
        {
            if (!m_bCompress)
            {
                m_bCompress = true;
                m_bModified = true;
                m_PreviewBox.Invalidate();
            }

        }
        /// <summary>
        /// Same toolbar rule as CellLeave, plus one more case: entering an Alias, Value, Unit or
        /// Text cell enables the toolbar even when SelectedCells holds none of those columns.
        /// </summary>
        private void m_DBlkGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                bool bAttrNodeSelected = false;
                foreach (DataGridViewCell cell in m_DBlkGrid.SelectedCells)
                {
                    if (cell.ColumnIndex == DBlkGridColumn_Alias.Index || cell.ColumnIndex == DBlkGridColumn_Value.Index || cell.ColumnIndex == DBlkGridColumn_Unit.Index || cell.ColumnIndex == DBlkGridColumn_Text.Index)
                    {
                        bAttrNodeSelected = true;
                    }
                }


                if (m_DBlkGrid.SelectedRows.Count <= 0 && !bAttrNodeSelected)
                {
                    if (e.RowIndex > -1)
                    {
                        if (e.ColumnIndex == DBlkGridColumn_Alias.Index || e.ColumnIndex == DBlkGridColumn_Value.Index || e.ColumnIndex == DBlkGridColumn_Unit.Index || e.ColumnIndex == DBlkGridColumn_Text.Index)
                        {
                            textToolStrip.Enabled = true;
                            return;
                        }
                    }
                    textToolStrip.Enabled = false;

                }
                else
                {
                    textToolStrip.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                ex.Message?.ToString();
            }
        }
        /// <summary>
        /// Enables the format toolbar only while a whole row is selected or a selected cell lies in
        /// one of the four text columns.
        /// </summary>
        private void m_DBlkGrid_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                bool bAttrNodeSelected = false;
                foreach (DataGridViewCell cell in m_DBlkGrid.SelectedCells)
                {
                    if (cell.ColumnIndex == DBlkGridColumn_Alias.Index || cell.ColumnIndex == DBlkGridColumn_Value.Index || cell.ColumnIndex == DBlkGridColumn_Unit.Index || cell.ColumnIndex == DBlkGridColumn_Text.Index)
                    {
                        bAttrNodeSelected = true;
                    }
                }

                if (m_DBlkGrid.SelectedRows.Count <= 0 && !bAttrNodeSelected)
                {
                    textToolStrip.Enabled = false;

                }
                else
                {
                    textToolStrip.Enabled = true;
                }
            }
            catch (System.Exception ex)
            {
                ex.Message?.ToString();
            }
        }
        /// <summary>
        /// Turns the clicked button into a format category and an align code. Cut, copy, paste,
        /// delete and justify fall into the final else and change nothing. Fully selected rows are
        /// updated across all four text columns; then single selected text cells are updated, but
        /// only when their row is not already selected. Without that skip, a toggle such as bold
        /// would run twice on the same cell and cancel itself.
        /// </summary>
        private void textToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Align codes: 1 left, 0 center, 2 right; CellFormatting reads them back the same way.
            byte newFormatCats = 0, formatType = 0;
            try
            {
                if (ReferenceEquals(e.ClickedItem, boldToolStripButton))
                {
                    newFormatCats = (byte)(CDBlkEditorEntryFormatCats.ENTRY_FORMAT_CAT_BOLD);
                }
                else if (ReferenceEquals(e.ClickedItem, italicToolStripButton))
                {
                    newFormatCats = (byte)(CDBlkEditorEntryFormatCats.ENTRY_FORMAT_CAT_ITALIC);
                }
                else if (ReferenceEquals(e.ClickedItem, underlineToolStripButton))
                {
                    newFormatCats = (byte)(CDBlkEditorEntryFormatCats.ENTRY_FORMAT_CAT_UNDERLINE);
                }
                else if (ReferenceEquals(e.ClickedItem, alignLeftToolStripButton))
                {
                    newFormatCats = (byte)(CDBlkEditorEntryFormatCats.ENTRY_FORMAT_CAT_ALIGN);
                    formatType = 1;
                }
                else if (ReferenceEquals(e.ClickedItem, alignCenterToolStripButton))
                {
                    newFormatCats = (byte)(CDBlkEditorEntryFormatCats.ENTRY_FORMAT_CAT_ALIGN);
                    formatType = 0;
                }
                else if (ReferenceEquals(e.ClickedItem, alignrightToolStripButton))
                {
                    newFormatCats = (byte)(CDBlkEditorEntryFormatCats.ENTRY_FORMAT_CAT_ALIGN);
                    formatType = 2;
                }
                else
                {
                    return;
                }

                foreach (DataGridViewRow curRow in m_DBlkGrid.SelectedRows)
                {
                    UpdateRowFormat(curRow.Index, -1, (CDBlkEditorEntryFormatCats)newFormatCats, formatType);
                    m_DBlkGrid.InvalidateRow(curRow.Index);
                }
                foreach (DataGridViewCell cell in m_DBlkGrid.SelectedCells)
                {
                    bool bProceed = true;
                    if (cell.ColumnIndex == DBlkGridColumn_Alias.Index || cell.ColumnIndex == DBlkGridColumn_Value.Index || cell.ColumnIndex == DBlkGridColumn_Unit.Index || cell.ColumnIndex == DBlkGridColumn_Text.Index)
                    {
                        foreach (DataGridViewRow row in m_DBlkGrid.SelectedRows)
                        {
                            if (cell.RowIndex == row.Index)
                            {
                                bProceed = false;
                                break;
                            }

                        }
                        if (bProceed)
                        {
                            UpdateRowFormat(cell.RowIndex, cell.ColumnIndex, (CDBlkEditorEntryFormatCats)newFormatCats, formatType);
                            m_DBlkGrid.InvalidateCell(cell.ColumnIndex, cell.RowIndex);
                        }
                    }
                }

                this.m_bModified = true;
                this.m_PreviewBox.Invalidate();
            }
            catch (System.Exception ex)
            {
                ex.Message?.ToString();
            }
        }
        /// <summary>
        /// Only the clip rectangle, the part of the box that needs repainting, is passed to
        /// DrawCurPreview, not the full client area.
        /// </summary>
        private void m_PreviewBox_Paint(object sender, PaintEventArgs e)
        {
            Rectangle pRect = e.ClipRectangle;
            DrawCurPreview(pRect, e.Graphics);
        }
        private void m_PreviewBox_Resize(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// The AC and DC radio buttons are exclusive; clicking the one already active does not
        /// reload the datablock type.
        /// </summary>
        private void m_ACRad_Click(object sender, EventArgs e)
        {
            if (!m_bShowAC)
            {
                m_bShowAC = true;
                m_bShowDC = false;
                InitSelectedDatablockType(-1);
            }
        }
        private void m_DCRad_Click(object sender, EventArgs e)
        {
            if (!m_bShowDC)
            {
                m_bShowDC = true;
                m_bShowAC = false;
                InitSelectedDatablockType(-1);
            }
        }

        /// <summary>
        /// Stops grid data errors, such as bad casts or constraint failures on commit, from raising
        /// an exception or showing a dialog, and cancels the failed operation.
        /// </summary>
        private void m_DBlkGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            e.Cancel = true;
        }

        /// <summary>
        /// Rebuilds the alias visibility map from the combo's unchecked items. All keys are first
        /// set to true; the keys are copied to an array first, because assigning values while
        /// enumerating Keys would break the enumeration. Then each unchecked item is set to false,
        /// and the BLANKS item maps to the empty-string key. Unchecked items missing from the map
        /// are added as false.
        /// </summary>
        private void m_ComboPage_FilterChanged(object sender, EventArgs e)
        {
            Dictionary<string, bool> pFilterMap = m_AliasFilterMap;
            if (pFilterMap != null)
            {
                string[] sKeys = new string[pFilterMap.Keys.Count];
                m_AliasFilterMap.Keys.CopyTo(sKeys, 0);
                for (int i = 0; i < sKeys.Length; ++i)
                {
                    m_AliasFilterMap[sKeys[i]] = true;
                }
                string[] sUncheckedItems = m_ComboPage.UncheckedItems;
                for (int i = 0; i < sUncheckedItems.Length; ++i)
                {
                    string sItem = sUncheckedItems[i];
                    if (string.Compare(sItem, MelraTo.DataGridViewAutoFilterColumnHeaderCell.BLANKS) == 0)
                    {
                        m_AliasFilterMap[string.Empty] = false;
                    }
                    else
                    {
                        m_AliasFilterMap[sItem] = false;
                    }
                }
                ClickURLTypeComboBox(false);
            }
        }

        /// <summary>
        /// Keeps the bottom split in line with the left split plus 7, but never below 401. Example:
        /// 450 gives 457, and 390 gives 397, which is not above 401, so 401 is used. After an
        /// alignment, the distance is stepped down until the Help button's X position is at least
        /// 2.
        /// </summary>
        private void leftSplit_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (leftSplit.SplitterDistance + 7 > 401)
            {
                bottomSplit.SplitterDistance = leftSplit.SplitterDistance + 7;
                while (m_BtnHelp.Location.X < 2)
                {
                    bottomSplit.SplitterDistance--;
                }
            }
            else
            {
                bottomSplit.SplitterDistance = 401;
            }
        }

        private void m_ChkShowBorder_Click(object sender, System.EventArgs e) => m_bModified = true;

        /// <summary>
        /// On .NET Framework, this attribute lets the method handle corrupted-state exceptions.
        /// When disposing, the components are disposed first, and finally ensures
        /// base.Dispose(true) still runs if that throws; the finalizer path skips managed
        /// components.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
