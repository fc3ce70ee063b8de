/*
 * Hosts a tabbed editor for one theme's display settings, with each tab holding a page control
 * that edits one section of the theme. The constructor builds the pages and hands each one this
 * control as its IThemeHandler, and links the Layer, Result flow, Element T&D and Element Rail
 * pages to each other. ReadXml takes a theme from MyGlobal.ThemeManager, or from its file, and
 * pushes each section into the pages. The GetThemeDataSet overloads pull the sections back into a
 * ThemeData, and WriteXml saves that through the manager. While pages are filled by code,
 * m_bInternalChange is raised and pages can read it through InternalChange().
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Grouping;
using QuadeVex;

namespace IxteTia {
    /// <summary>
    /// Pages receive this control through Initialize, so every IThemeHandler member here is what
    /// the pages call back into.
    /// </summary>
    public class IxteTiaCtrl : UserControl, IThemeHandler {
        #region constants
        private const string GISTHEME_ROOT = "BelmeRexTheme";
        #endregion

        #region data member
        /// <summary>
        /// Host callback. It supplies the theme folder and the apply action, and null is allowed
        /// throughout.
        /// </summary>
        private IIxteTiaEditorCallback m_CallbckObj;
        /// <summary>
        /// Raised around loads that the control does itself. LoadThemeDataSet and ReadXml save the
        /// old value and restore it rather than forcing false, so a load nested inside another
        /// keeps the outer flag.
        /// </summary>
        private bool m_bInternalChange;
        #endregion
        #region Define Variable

        /// <summary>
        /// Set by HandleDefaultTheme when the default theme is changed by the user, and cleared by
        /// DoApplyTheme.
        /// </summary>
        public bool IsDefaultDirty { get; private set; }

        #endregion

        #region constructor and destructor
        public IxteTiaCtrl() {
            m_CallbckObj = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            // Must run before the Initialize calls below, because it creates every page field they
            // use.
            InitializeComponent();
            PageHelper.PopulateLayerGroupNames();

            // Initialize all pages.
            pagePhase.Initialize(this);
            pageVoltage.Initialize(this as IThemeHandler);
            pageFeeder.Initialize(this as IThemeHandler);
            pageResult.Initialize(this);
            pageRoute.Initialize(this);
            pageAlert.Initialize(this);
            // Layer gets references to the three element/flow pages, and Element T&D and Element
            // Rail each get Layer and each other, so edits on one can reach the others.
            pageStandard.Initialize(this, pageDynamicFlow, pageEquipment, pageTraction);
            pageDynamicFlow.Initialize(this, pageStandard);
            pageEquipment.Initialize(this, pageStandard, pageTraction);
            pageTraction.Initialize(this, pageStandard, pageEquipment);
        }

        ~IxteTiaCtrl() {
        }

        #endregion

        #region IThemeHandler Members
        public bool InternalChange() { return m_bInternalChange; }
        public void SetInternalChange(bool bInternalChange) {
            m_bInternalChange = bInternalChange;
        }

        public void ApplyTheme() { }

        /// <summary>
        /// Returns false on both paths. Its only effect is to mark IsDefaultDirty when the default
        /// theme is selected and the change did not come from code.
        /// </summary>
        public bool HandleDefaultTheme() {
            if (MyGlobal.ThemeSelected == "NORRITIX (Default)" && !InternalChange()) {
                IsDefaultDirty = true;
                return false;
            }
            return false;
        }
        /// <summary>
        /// Pages go read-only whenever CanEdit is false, for example on the default theme without
        /// the key.
        /// </summary>
        public bool IsThemeReadOnly() { return !CanEdit; }
        public bool HasLineThickness() { return true; }
        #endregion

        #region theme
        public IIxteTiaEditorCallback GetCallback() {
            return m_CallbckObj;
        }
        /// <summary>
        /// With a callback, the callback fills MyGlobal.ThemeDirectory by ref. Without one, the
        /// folder is "Themes" under the application startup path.
        /// </summary>
        public void SetCallbackObject(IIxteTiaEditorCallback __callback) {
            m_CallbckObj = __callback;
            if (m_CallbckObj != null) {
                m_CallbckObj.GetThemeFolder(ref MyGlobal.ThemeDirectory);
            } else {
                MyGlobal.ThemeDirectory = Application.StartupPath + "\\Themes";
            }
        }
       
        /// <summary>
        /// Tab indexes follow the Controls.Add order in InitializeComponent: 0 Layer, 1 Element
        /// T&amp;D, 2 Element Rail, 3 Phase, 4 Voltage, 5 Feeder, 6 Route. Any unlisted coding
        /// leaves index 0.
        /// </summary>
        public void SelectDefaultPage(StaticUtility.GISColorCoding colorCoding) {
            int index = 0;
            switch (colorCoding) {
            case StaticUtility.GISColorCoding.Standard: index = 0; break;
            case StaticUtility.GISColorCoding.Phase: index = 3; break;
            case StaticUtility.GISColorCoding.Voltage: index = 4; break;
            case StaticUtility.GISColorCoding.Feeder: index = 5; break;
            case StaticUtility.GISColorCoding.Route: index = 6; break;
            }

            tabControl1.SelectedIndex = index;
           
        }

        /// <summary>
        /// Loads only the layer section, with the internal flag raised. The custom colour list is
        /// then shared globally through PageHelper, not per page.
        /// </summary>
        public void LoadThemeDataSet(BELMEREXThemeData data, ref ArrayList CustomColorsList) {
            bool bTemp = m_bInternalChange;
            m_bInternalChange = true;

            pageStandard.LoadLayerDataSet(data.aryLayer);
            m_bInternalChange = bTemp;

            PageHelper.CustomColors = CustomColorsList;
        }


        /// <summary>
        /// Only the GIS part of the clone is returned, so the result parameters gathered into the
        /// clone are dropped. Only dirty layers are taken.
        /// </summary>
        public BELMEREXThemeData GetThemeDataSet() {
            // A clone, so the layers left out here stay in the managed theme.
            var data = MyGlobal.ThemeManager.CloneTheme(MyGlobal.ThemeSelected);
            GetThemeDataSet(data, true);
            return data.ThemeGIS;
        }

        /// <summary>
        /// Collects every layer (bDirtyOnly false) into a fresh clone, so the theme held by the
        /// manager is left as it was.
        /// </summary>
        internal ThemeData GetCloneThemeDataSet(string themeName) {
            ThemeData cloneTheme = MyGlobal.ThemeManager.CloneTheme(themeName);
            GetThemeDataSet(cloneTheme, false);
            return cloneTheme;
        }
        /// <summary>
        /// Writes the page contents into the object returned by GetTheme itself, not into a clone.
        /// </summary>
        internal ThemeData GetThemeDataSet(string themeName, bool bDirtyOnly) {
            ThemeData theme = MyGlobal.ThemeManager.GetTheme(themeName);
            GetThemeDataSet(theme, bDirtyOnly);
            return theme;
        }

        /// <summary>
        /// bDirtyOnly affects only the layer list; every other section is taken whole. Phase and
        /// voltage are copied into the existing arrays through SetData, and the other sections are
        /// replaced. A null theme throws at the first line.
        /// </summary>
        internal void GetThemeDataSet(ThemeData theme, bool bDirtyOnly) {
            BELMEREXThemeData data = theme.ThemeGIS;
            data.aryLayer = pageStandard.GetLayerDataSet(bDirtyOnly);
            data.aryPhase.SetData(pagePhase.GetPhaseDataSet());
            data.aryVoltage.SetData(pageVoltage.GetVoltageDataSet());
            data.aryFeeder = pageFeeder.GetFeederDataSet();
            data.aryRoute = pageRoute.GetRouteDataSet();
            data.routeOption.fUnselectedTransparency = pageRoute.RouteTransparency();
            data.dynamicFlow = pageDynamicFlow.GetDynamicFlowDataSet();
            data.alerts = pageAlert.GetAlertsDataSet();
            pageStandard.GetStandardOptions(data);
            data.sharedBus = pageStandard.GetSharedBusData();
            data.busBar = pageStandard.GetBusBarData();
            data.datablockTooltip = pageStandard.GetDatablockTooltipData();
            data.datablockConnector = pageStandard.GetDatablockConnectorData();
            theme.ResultParameterData = pageResult.GetResultParameter();

            data.feederOption.fUnselectedTransparency = pageFeeder.FeederTransparency();

            pageEquipment.GetGlobalFont(data);
		}
        #endregion

      

        #region Public
        /// <summary>
        /// True only when CanEditWithDefault holds and, for the default theme, the manager, its
        /// callback and IsLORDELINKey() are all present and true. Example: writable folder,
        /// exclusive project, default theme, no key gives false.
        /// </summary>
        protected bool CanEdit {
            get {
                bool bCheckLORDELINKey = CanEditWithDefault;
                if (bCheckLORDELINKey && MyGlobal.ThemeSelected == "NORRITIX (Default)") {
                    // Default theme could be saved only when LORDELIN Key is
                    // present.
                    if (MyGlobal.ThemeManager != null
                        && MyGlobal.ThemeManager.Callback != null
                        && MyGlobal.ThemeManager.Callback.IsLORDELINKey())
                        return bCheckLORDELINKey;
                    return false;
                }

                return bCheckLORDELINKey;
            }
        }

        /// <summary>
        /// Editing needs both a writable theme directory and a project opened exclusively.
        /// </summary>
        protected bool CanEditWithDefault {
            get {
                return ThemeManager.ThemeDirectoryWritable
                       && MyGlobal.ThemeManager.IsProjectOpenedExclusively();
            }
        }

        /// <summary>
        /// Closes drop-downs and regroups the Layer grid first, then resets group expansion on four
        /// pages, then refreshes the read-only state of seven pages from CanEdit.
        /// </summary>
        private void DoUpdateEditor() {

            CloseAllDropDowns();
            pageStandard.UpdateGridGrouping();

            pageStandard.InitGroupsStatus();
            pageEquipment.InitGroupsStatus();
            pageTraction.InitGroupsStatus();
            pagePhase.InitPhaseGroupsStatus();

            pageStandard.UpdateReadOnly();
            pageVoltage.UpdateReadOnly();
            pageFeeder.UpdateReadOnly();
            pageRoute.UpdateReadOnly();
            pageDynamicFlow.UpdateReadOnly();
            pageResult.UpdateReadOnly();
            pageAlert.UpdateReadOnly();
        }
        /// <summary>
        /// The theme combo box is refilled only when hosted in IxteTiaHostDlg. The flag is left
        /// false afterwards, not restored.
        /// </summary>
        public void UpdateEditor() {

            IxteTiaHostDlg dlg = this.ParentForm as IxteTiaHostDlg;
            if (dlg != null) {
                m_bInternalChange = true;
                dlg.InitThemeComboBox();
                m_bInternalChange = false;
            }

            DoUpdateEditor();
        }
        /// <summary>
        /// Any exception from the host's apply handler is swallowed, and IsDefaultDirty is cleared
        /// either way.
        /// </summary>
        public void DoApplyTheme() {
            try {
                if (m_CallbckObj != null)
                    m_CallbckObj.OnBtnApplyClick();
            } catch (Exception) {
            }

            IsDefaultDirty = false;
        }

        /// <summary>
        /// Lets the host reach the Route and Feeder pages directly.
        /// </summary>
        public PageRoute PageRoute {
            get { return pageRoute; }
        }
                // for Feeder Theme
        public PageFeeder PageFeeder {
            get { return pageFeeder;}
        }


        #endregion
        #region private

        public void CloseAllDropDowns() {
        }

        public void RestoreDefaults() {
        }

        private void ClearDataGridData() {
        }
        #endregion

        #region event handler
        /// <summary>
        /// Each SizeChanged handler passes its tab page to the page inside it, so the page can lay
        /// itself out to the new size.
        /// </summary>
        private void tabPageStandard_SizeChanged(object sender, EventArgs e) {
            pageStandard.ParentSizeChanged(tabPageStandard);
        }
        private void tabPageEquipment_SizeChanged(object sender, EventArgs e) {
            pageEquipment.ParentSizeChanged(tabPageEquipment);
        }

        private void tabPageTraction_SizeChanged(object sender, EventArgs e) {
            pageTraction.ParentSizeChanged(tabPageTraction);
        }
      
        private void tabPagePhase_SizeChanged(object sender, EventArgs e) {
            pagePhase.ParentSizeChanged(tabPagePhase);
        }

        private void tabPageVoltage_SizeChanged(object sender, EventArgs e) {
            pageVoltage.ParentSizeChanged(tabPageVoltage);
        }

        private void tabPageFeeder_SizeChanged(object sender, EventArgs e) {
            pageFeeder.ParentSizeChanged(tabPageFeeder);
        }
        private void tabPageDynamicFlow_SizeChanged(object sender, EventArgs e) {
            pageDynamicFlow.ParentSizeChanged(tabPageDynamicFlow);
        }
        private void tabPageResult_SizeChanged(object sender, EventArgs e) {
            pageResult.ParentSizeChanged(tabPageResult);
        }
    
        private void tabPageAlert_SizeChanged(object sender, EventArgs e) {
            pageAlert.ParentSizeChanged(tabPageAlert);
        }

        #endregion

        #region Serialization
        /// <summary>
        /// The default theme name returns true without saving anything. GetThemeDataSet sits
        /// outside the try, so its exceptions reach the caller, while save failures return false.
        /// </summary>
        internal bool WriteXml(string themeName) {
            if (themeName == "NORRITIX (Default)") {
                return true;
            }

            ThemeData themeData = GetThemeDataSet(themeName, false);

            try {
                themeData.Name = themeName;
                SerializeThemeData(themeName, themeData);
            } catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true whenever SaveAndUpdate returns; failures arrive only as exceptions, which
        /// WriteXml catches.
        /// </summary>
        internal static bool SerializeThemeData(string themeName, ThemeData themeData) {
            MyGlobal.ThemeManager.SaveAndUpdate(themeName, themeData);

            return true;
        }

        /// <summary>
        /// The managed copy is preferred, and the file is read only when the manager has no theme
        /// by that name. A read exception, or a theme with no GIS part, returns false before any
        /// page is touched.
        /// </summary>
        internal bool ReadXml(string themeName) {
            BELMEREXThemeData data = null;
            ThemeData themeData = MyGlobal.ThemeManager.GetTheme(themeName);

            if (themeData == null) {
                try {
                    themeData = DeserializeThemeData(MyGlobal.GetFilePath(themeName));
                } catch (System.Exception) {
                    return false;
                }
            }
            data = themeData == null ? null : themeData.ThemeGIS;
            if (data == null) {
                return false;
            }

            bool bTemp = m_bInternalChange;
            m_bInternalChange = true;

            // Options and fonts go in before the section data, and layers go in last, after
            // ClearDataGridData.
            pageStandard.LoadStandardOptions(data);

            pageEquipment.LoadGlobalFont(data);

            pagePhase.LoadPhaseDataSet(data.aryPhase);
            pageVoltage.LoadVoltageDataSet(data.aryVoltage);
            pageFeeder.LoadFeederDataSet(data.aryFeeder, data.feederOption);
            pageDynamicFlow.LoadDynamicFlowDataSet(data.dynamicFlow);
            pageAlert.LoadAlertsDataSet(data.alerts);
            pageResult.LoadResultParameter(themeData.ResultParameterData);
            pageRoute.LoadRouteDataSet(data.aryRoute, data.routeOption);

            ClearDataGridData();

            pageStandard.LoadLayerDataSet(data.aryLayer);
            // Marks every layer dirty right after loading, so a later dirty-only collection treats
            // all loaded layers as changed.
            pageStandard.SetAllDirty();
            pageStandard.LoadSharedBusData(data.sharedBus);
            pageStandard.LoadBusBarData(data.busBar);
            pageStandard.LoadDatablockConnectorData(data.datablockConnector);
            pageStandard.LoadDatablockTooltipData(data.datablockTooltip);

            // Runs while the flag is still raised, so regrouping and read-only updates count as
            // internal changes.
            DoUpdateEditor();
            m_bInternalChange = bTemp;

            return true;
        }

        /// <summary>
        /// DTD processing is prohibited and the resolver is null, so no external entities or DTDs
        /// are fetched while parsing. The FileStream is opened outside the try, so a missing file
        /// throws to the caller. A parse error, or a root that is not ThemeData, closes the stream
        /// and returns null.
        /// </summary>
        internal static ThemeData DeserializeThemeData(string strFilePath) {
            bool bValidated = true;

            XmlSerializer x;
            ThemeData themeData = null;
            x = new XmlSerializer(typeof(ThemeData));
            BELMEREXThemeData data = null;

            FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
            try {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(fs, settings)) {
                    themeData = x.Deserialize(reader) as ThemeData;
                }
                data = themeData.ThemeGIS;
            } catch (System.Exception) {
                fs.Close();
                return null;
            }
            fs.Close();

            if (data == null) {
                return null;
            }

            // Validation runs on the GIS part before the theme is handed back.
            data.ValidateData();

            if (!bValidated) {
                return null;
            }

            return themeData;
        }
        #endregion

        #region gui
        /// <summary>
        /// Designer container, disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These four grid columns only receive names here and are not added to any control.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn On;
        private System.Windows.Forms.DataGridViewButtonColumn Color;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineStyle;
        private System.Windows.Forms.DataGridViewTextBoxColumn LayerNumber;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageStandard;
        private PageStandard pageStandard;
        private System.Windows.Forms.TabPage tabPageEquipment;
        private PageEquipment pageEquipment;
        private System.Windows.Forms.TabPage tabPagePhase;
        private PagePhase pagePhase;
        private System.Windows.Forms.TabPage tabPageVoltage;
        private PageVoltage pageVoltage;
        private System.Windows.Forms.TabPage tabPageFeeder;
        private PageFeeder pageFeeder;
        private System.Windows.Forms.TabPage tabPageDynamicFlow;
        private PageDynamicFlow pageDynamicFlow;
        private System.Windows.Forms.TabPage tabPageResult;
        private PageResult pageResult;
        private System.Windows.Forms.TabPage tabPageTraction;
        private PageTraction pageTraction;
        private System.Windows.Forms.TabPage tabPageRoute;
        private PageRoute pageRoute;
        private System.Windows.Forms.TabPage tabPageAlert;
        private PageAlert pageAlert;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Controls.Add order below fixes the tab indexes used by
        /// SelectDefaultPage. The tab text "Result" belongs to the dynamic flow page and "Formats"
        /// to the result page.
        /// </summary>
        private void InitializeComponent() {
            this.On = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Color = new System.Windows.Forms.DataGridViewButtonColumn();
            this.LineStyle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LayerNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageStandard = new System.Windows.Forms.TabPage();
            this.pageStandard = new PageStandard();
            this.tabPageEquipment = new System.Windows.Forms.TabPage();
            this.pageEquipment = new PageEquipment();
            this.tabPageTraction = new System.Windows.Forms.TabPage();
            this.pageTraction = new PageTraction();
            this.tabPagePhase = new System.Windows.Forms.TabPage();
            this.pagePhase = new PagePhase();
            this.tabPageVoltage = new System.Windows.Forms.TabPage();
            this.pageVoltage = new PageVoltage();
            this.tabPageFeeder = new System.Windows.Forms.TabPage();
            this.pageFeeder = new PageFeeder();
            this.tabPageDynamicFlow = new System.Windows.Forms.TabPage();
            this.pageDynamicFlow = new PageDynamicFlow();
            this.tabPageResult = new System.Windows.Forms.TabPage();
            this.pageResult = new PageResult();
            this.tabPageRoute = new System.Windows.Forms.TabPage();
            this.pageRoute = new PageRoute();
            this.tabPageAlert = new System.Windows.Forms.TabPage();
            this.pageAlert = new PageAlert();
            this.tabControl1.SuspendLayout();
            this.tabPageStandard.SuspendLayout();
            this.tabPageEquipment.SuspendLayout();
            this.tabPageTraction.SuspendLayout();
            this.tabPagePhase.SuspendLayout();
            this.tabPageVoltage.SuspendLayout();
            this.tabPageFeeder.SuspendLayout();
            this.tabPageDynamicFlow.SuspendLayout();
            this.tabPageResult.SuspendLayout();
            this.tabPageRoute.SuspendLayout();
            this.tabPageAlert.SuspendLayout();
            this.SuspendLayout();
            // 
            // On
            // 
            this.On.Name = "On";
            // 
            // Color
            // 
            this.Color.Name = "Color";
            // 
            // LineStyle
            // 
            this.LineStyle.Name = "LineStyle";
            // 
            // LayerNumber
            // 
            this.LayerNumber.Name = "LayerNumber";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageStandard);
            this.tabControl1.Controls.Add(this.tabPageEquipment);
            this.tabControl1.Controls.Add(this.tabPageTraction);
            this.tabControl1.Controls.Add(this.tabPagePhase);
            this.tabControl1.Controls.Add(this.tabPageVoltage);
            this.tabControl1.Controls.Add(this.tabPageFeeder);
            this.tabControl1.Controls.Add(this.tabPageRoute);
            this.tabControl1.Controls.Add(this.tabPageDynamicFlow);
            this.tabControl1.Controls.Add(this.tabPageResult);
            this.tabControl1.Controls.Add(this.tabPageAlert);
            this.tabControl1.Location = new System.Drawing.Point(4, 4);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(670, 574);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPageStandard
            // 
            this.tabPageStandard.Controls.Add(this.pageStandard);
            this.tabPageStandard.Location = new System.Drawing.Point(4, 22);
            this.tabPageStandard.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageStandard.Name = "tabPageStandard";
            this.tabPageStandard.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageStandard.Size = new System.Drawing.Size(662, 548);
            this.tabPageStandard.TabIndex = 0;
            this.tabPageStandard.Text = "Layer";
            this.tabPageStandard.UseVisualStyleBackColor = true;
            this.tabPageStandard.SizeChanged += new System.EventHandler(this.tabPageStandard_SizeChanged);
            // 
            // pageStandard
            // 
            this.pageStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageStandard.Location = new System.Drawing.Point(0, 0);
            this.pageStandard.Margin = new System.Windows.Forms.Padding(2);
            this.pageStandard.Name = "pageStandard";
            this.pageStandard.Size = new System.Drawing.Size(660, 548);
            this.pageStandard.TabIndex = 0;
            // 
            // tabPageEquipment
            // 
            this.tabPageEquipment.Controls.Add(this.pageEquipment);
            this.tabPageEquipment.Location = new System.Drawing.Point(4, 22);
            this.tabPageEquipment.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageEquipment.Name = "tabPageEquipment";
            this.tabPageEquipment.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageEquipment.Size = new System.Drawing.Size(662, 548);
            this.tabPageEquipment.TabIndex = 2;
            this.tabPageEquipment.Text = "Element T&&D";
            this.tabPageEquipment.UseVisualStyleBackColor = true;
            this.tabPageEquipment.SizeChanged += new System.EventHandler(this.tabPageEquipment_SizeChanged);
            // 
            // pageEquipment
            // 
            this.pageEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageEquipment.Location = new System.Drawing.Point(0, 0);
            this.pageEquipment.Margin = new System.Windows.Forms.Padding(2);
            this.pageEquipment.Name = "pageEquipment";
            this.pageEquipment.Size = new System.Drawing.Size(660, 548);
            this.pageEquipment.TabIndex = 0;
            // 
            // tabPageTraction
            // 
            this.tabPageTraction.Controls.Add(this.pageTraction);
            this.tabPageTraction.Location = new System.Drawing.Point(4, 22);
            this.tabPageTraction.Name = "tabPageTraction";
            this.tabPageTraction.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTraction.Size = new System.Drawing.Size(662, 548);
            this.tabPageTraction.TabIndex = 7;
            this.tabPageTraction.Text = "Element Rail";
            this.tabPageTraction.UseVisualStyleBackColor = true;
            this.tabPageTraction.SizeChanged += new System.EventHandler(this.tabPageTraction_SizeChanged);
            // 
            // pageTraction
            // 
            this.pageTraction.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageTraction.Location = new System.Drawing.Point(0, 0);
            this.pageTraction.Margin = new System.Windows.Forms.Padding(2);
            this.pageTraction.Name = "pageTraction";
            this.pageTraction.Size = new System.Drawing.Size(660, 548);
            this.pageTraction.TabIndex = 0;
            // 
            // tabPagePhase
            // 
            this.tabPagePhase.Controls.Add(this.pagePhase);
            this.tabPagePhase.Location = new System.Drawing.Point(4, 22);
            this.tabPagePhase.Margin = new System.Windows.Forms.Padding(2);
            this.tabPagePhase.Name = "tabPagePhase";
            this.tabPagePhase.Padding = new System.Windows.Forms.Padding(2);
            this.tabPagePhase.Size = new System.Drawing.Size(662, 548);
            this.tabPagePhase.TabIndex = 2;
            this.tabPagePhase.Text = "Phase";
            this.tabPagePhase.UseVisualStyleBackColor = true;
            this.tabPagePhase.SizeChanged += new System.EventHandler(this.tabPagePhase_SizeChanged);
            // 
            // pagePhase
            // 
            this.pagePhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pagePhase.Location = new System.Drawing.Point(4, 4);
            this.pagePhase.Margin = new System.Windows.Forms.Padding(2);
            this.pagePhase.Name = "pagePhase";
            this.pagePhase.Size = new System.Drawing.Size(660, 548);
            this.pagePhase.TabIndex = 0;
            // 
            // tabPageVoltage
            // 
            this.tabPageVoltage.Controls.Add(this.pageVoltage);
            this.tabPageVoltage.Location = new System.Drawing.Point(4, 22);
            this.tabPageVoltage.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageVoltage.Name = "tabPageVoltage";
            this.tabPageVoltage.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageVoltage.Size = new System.Drawing.Size(662, 548);
            this.tabPageVoltage.TabIndex = 3;
            this.tabPageVoltage.Text = "Voltage";
            this.tabPageVoltage.UseVisualStyleBackColor = true;
            this.tabPageVoltage.SizeChanged += new System.EventHandler(this.tabPageVoltage_SizeChanged);
            // 
            // pageVoltage
            // 
            this.pageVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageVoltage.Location = new System.Drawing.Point(4, 4);
            this.pageVoltage.Margin = new System.Windows.Forms.Padding(2);
            this.pageVoltage.Name = "pageVoltage";
            this.pageVoltage.Size = new System.Drawing.Size(660, 548);
            this.pageVoltage.TabIndex = 0;
            // 
            // tabPageFeeder
            // 
            this.tabPageFeeder.Controls.Add(this.pageFeeder);
            this.tabPageFeeder.Location = new System.Drawing.Point(4, 22);
            this.tabPageFeeder.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageFeeder.Name = "tabPageFeeder";
            this.tabPageFeeder.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageFeeder.Size = new System.Drawing.Size(662, 548);
            this.tabPageFeeder.TabIndex = 4;
            this.tabPageFeeder.Text = "Feeder";
            this.tabPageFeeder.UseVisualStyleBackColor = true;
            this.tabPageFeeder.SizeChanged += new System.EventHandler(this.tabPageFeeder_SizeChanged);
            // 
            // pageFeeder
            // 
            this.pageFeeder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageFeeder.Location = new System.Drawing.Point(0, 0);
            this.pageFeeder.Margin = new System.Windows.Forms.Padding(2);
            this.pageFeeder.Name = "pageFeeder";
            this.pageFeeder.Size = new System.Drawing.Size(660, 548);
            this.pageFeeder.TabIndex = 0;
            // 
            // tabPageDynamicFlow
            // 
            this.tabPageDynamicFlow.Controls.Add(this.pageDynamicFlow);
            this.tabPageDynamicFlow.Location = new System.Drawing.Point(4, 22);
            this.tabPageDynamicFlow.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageDynamicFlow.Name = "tabPageDynamicFlow";
            this.tabPageDynamicFlow.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageDynamicFlow.Size = new System.Drawing.Size(662, 548);
            this.tabPageDynamicFlow.TabIndex = 5;
            this.tabPageDynamicFlow.Text = "Result";
            this.tabPageDynamicFlow.UseVisualStyleBackColor = true;
            this.tabPageDynamicFlow.SizeChanged += new System.EventHandler(this.tabPageDynamicFlow_SizeChanged);
            // 
            // pageDynamicFlow
            // 
            this.pageDynamicFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageDynamicFlow.Location = new System.Drawing.Point(2, 2);
            this.pageDynamicFlow.Margin = new System.Windows.Forms.Padding(2);
            this.pageDynamicFlow.Name = "pageDynamicFlow";
            this.pageDynamicFlow.Size = new System.Drawing.Size(660, 548);
            this.pageDynamicFlow.TabIndex = 0;
            // 
            // tabPageResult
            // 
            this.tabPageResult.Controls.Add(this.pageResult);
            this.tabPageResult.Location = new System.Drawing.Point(4, 22);
            this.tabPageResult.Name = "tabPageResult";
            this.tabPageResult.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageResult.Size = new System.Drawing.Size(662, 548);
            this.tabPageResult.TabIndex = 6;
            this.tabPageResult.Text = "Formats";
            this.tabPageResult.UseVisualStyleBackColor = true;
            this.tabPageResult.SizeChanged += new System.EventHandler(this.tabPageResult_SizeChanged);
            // 
            // pageResult
            // 
            this.pageResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageResult.Location = new System.Drawing.Point(5, 5);
            this.pageResult.Margin = new System.Windows.Forms.Padding(2);
            this.pageResult.Name = "pageResult";
            this.pageResult.Size = new System.Drawing.Size(660, 548);
            this.pageResult.TabIndex = 0;
            // 
            // tabPageRoute
            // 
            this.tabPageRoute.Controls.Add(this.pageRoute);
            this.tabPageRoute.Location = new System.Drawing.Point(4, 22);
            this.tabPageRoute.Name = "tabPageRoute";
            this.tabPageRoute.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRoute.Size = new System.Drawing.Size(662, 548);
            this.tabPageRoute.TabIndex = 8;
            this.tabPageRoute.Text = "Route";
            this.tabPageRoute.UseVisualStyleBackColor = true;
            // 
            // pageRoute
            // 
            this.pageRoute.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageRoute.Location = new System.Drawing.Point(0, 0);
            this.pageRoute.Margin = new System.Windows.Forms.Padding(2);
            this.pageRoute.Name = "pageRoute";
            this.pageRoute.Size = new System.Drawing.Size(660, 548);
            this.pageRoute.TabIndex = 0;
            // 
            // tabPageAlert
            // 
            this.tabPageAlert.Controls.Add(this.pageAlert);
            this.tabPageAlert.Location = new System.Drawing.Point(4, 22);
            this.tabPageAlert.Margin = new System.Windows.Forms.Padding(2);
            this.tabPageAlert.Name = "tabPageAlert";
            this.tabPageAlert.Padding = new System.Windows.Forms.Padding(2);
            this.tabPageAlert.Size = new System.Drawing.Size(662, 548);
            this.tabPageAlert.TabIndex = 5;
            this.tabPageAlert.Text = "Alerts";
            this.tabPageAlert.UseVisualStyleBackColor = true;
            this.tabPageAlert.SizeChanged += new System.EventHandler(this.tabPageAlert_SizeChanged);
            // 
            // pageAlert
            // 
            this.pageAlert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pageAlert.Location = new System.Drawing.Point(2, 2);
            this.pageAlert.Margin = new System.Windows.Forms.Padding(2);
            this.pageAlert.Name = "pageAlert";
            this.pageAlert.Size = new System.Drawing.Size(660, 548);
            this.pageAlert.TabIndex = 0;
            // 
            // IxteTiaCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.tabControl1);
            this.Name = "IxteTiaCtrl";
            this.Size = new System.Drawing.Size(680, 595);
            this.tabControl1.ResumeLayout(false);
            this.tabPageStandard.ResumeLayout(false);
            this.tabPageEquipment.ResumeLayout(false);
            this.tabPageTraction.ResumeLayout(false);
            this.tabPagePhase.ResumeLayout(false);
            this.tabPageVoltage.ResumeLayout(false);
            this.tabPageFeeder.ResumeLayout(false);
            this.tabPageDynamicFlow.ResumeLayout(false);
            this.tabPageResult.ResumeLayout(false);
            this.tabPageRoute.ResumeLayout(false);
            this.tabPageAlert.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
