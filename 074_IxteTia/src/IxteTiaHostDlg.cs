using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QuadeVex;

namespace IxteTia
{
    /// <summary>
    /// The layer manager window: a theme box, a colour-coding box and the IxteTiaCtrl pages, with
    /// Apply, Restore Defaults and Close. Choosing a theme loads it into the pages; Apply saves the
    /// pages into the theme (not the default theme) and tells the host through its callback.
    /// </summary>
    public class IxteTiaHostDlg : Form
    {
        private readonly IIxteTiaEditorCallback m_callback;
        private ComboBox comboBoxTheme;
        private ComboBox comboBoxColorCoding;
        private Button buttonApply;
        private Button buttonRestore;
        private Button buttonClose;
        private IxteTiaCtrl mainCtrl;

        /// <summary>
        /// Sets MyGlobal.ThemeManager (loading its themes) and the callback, then shows the
        /// theme of MyGlobal.StartupThemeName with the page of MyGlobal.StartupColorCode.
        /// </summary>
        public IxteTiaHostDlg(IIxteTiaEditorCallback callback, ThemeManager themeManager)
        {
            m_callback = callback;
            MyGlobal.ThemeManager = themeManager;
            InitializeComponent();
            mainCtrl.SetCallbackObject(callback);
            comboBoxColorCoding.Items.AddRange(StaticUtility.EnumColorCoding());
            InitThemeComboBox();
            string coding = MyGlobal.StartupColorCode;
            int index = comboBoxColorCoding.Items.IndexOf(coding);
            comboBoxColorCoding.SelectedIndex = index >= 0 ? index : 0;
        }

        public IxteTiaCtrl MainCtrl
        {
            get { return mainCtrl; }
        }

        /// <summary>
        /// Refills the theme box from the theme manager and selects the current theme (or the
        /// startup theme, or the default), which loads it into the pages.
        /// </summary>
        public void InitThemeComboBox()
        {
            string current = MyGlobal.ThemeSelected.Length > 0 ? MyGlobal.ThemeSelected : MyGlobal.StartupThemeName;
            comboBoxTheme.BeginUpdate();
            comboBoxTheme.Items.Clear();
            comboBoxTheme.Items.AddRange(StaticUtility.EnumThemeName(MyGlobal.ThemeDirectory));
            comboBoxTheme.EndUpdate();
            int index = comboBoxTheme.Items.IndexOf(current);
            comboBoxTheme.SelectedIndex = index >= 0 ? index : 0;
        }

        /// <summary>Selects a theme in the theme box and shows it in the pages; false when it has no GIS data.</summary>
        public bool SelectTheme(string themeName)
        {
            MyGlobal.ThemeSelected = themeName;
            InitThemeComboBox();
            bool loaded = mainCtrl.ReadXml(themeName);
            return loaded;
        }

        /// <summary>Saves the pages into the selected theme and lets the host apply it.</summary>
        public bool Apply()
        {
            bool saved = mainCtrl.WriteXml(MyGlobal.ThemeSelected);
            mainCtrl.DoApplyTheme();
            return saved;
        }

        private void comboBoxTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxTheme.SelectedItem != null && comboBoxTheme.SelectedItem.ToString() != MyGlobal.ThemeSelected)
                SelectTheme(comboBoxTheme.SelectedItem.ToString());
            NotifyColoring();
        }

        private void comboBoxColorCoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            mainCtrl.SelectDefaultPage(StaticUtility.GetCurrentColoringType(comboBoxColorCoding.Text));
            NotifyColoring();
        }

        private void NotifyColoring()
        {
            if (m_callback != null && comboBoxColorCoding.SelectedItem != null)
                m_callback.SetCurrentColoringType(MyGlobal.ThemeSelected, comboBoxColorCoding.SelectedItem.ToString());
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void buttonRestore_Click(object sender, EventArgs e)
        {
            mainCtrl.RestoreDefaults();
            if (m_callback != null)
                m_callback.OnBtnRestoreDefaultsClick();
            SelectTheme(MyGlobal.ThemeSelected);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (m_callback != null)
                m_callback.OnBtnCloseClick();
            Close();
        }

        protected override void OnMove(EventArgs e)
        {
            base.OnMove(e);
            if (m_callback != null)
                m_callback.InvalidateWndEx();
        }

        private void InitializeComponent()
        {
            comboBoxTheme = new ComboBox { Name = "comboBoxTheme", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(60, 8), Width = 200 };
            comboBoxColorCoding = new ComboBox { Name = "comboBoxColorCoding", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(350, 8), Width = 120 };
            mainCtrl = new IxteTiaCtrl { Name = "mainCtrl", Dock = DockStyle.Fill };
            buttonApply = new Button { Name = "buttonApply", Text = "Apply", Location = new Point(420, 6) };
            buttonRestore = new Button { Name = "buttonRestore", Text = "Restore", Location = new Point(500, 6) };
            buttonClose = new Button { Name = "buttonClose", Text = "Close", Location = new Point(580, 6) };
            comboBoxTheme.SelectedIndexChanged += new EventHandler(comboBoxTheme_SelectedIndexChanged);
            comboBoxColorCoding.SelectedIndexChanged += new EventHandler(comboBoxColorCoding_SelectedIndexChanged);
            buttonApply.Click += new EventHandler(buttonApply_Click);
            buttonRestore.Click += new EventHandler(buttonRestore_Click);
            buttonClose.Click += new EventHandler(buttonClose_Click);
            Panel top = new Panel { Dock = DockStyle.Top, Height = 36 };
            top.Controls.Add(new Label { Text = "Theme:", Location = new Point(8, 11), AutoSize = true });
            top.Controls.Add(new Label { Text = "Coloring:", Location = new Point(290, 11), AutoSize = true });
            top.Controls.AddRange(new Control[] { comboBoxTheme, comboBoxColorCoding });
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            bottom.Controls.AddRange(new Control[] { buttonApply, buttonRestore, buttonClose });
            // The docked panels are added after the filling control, so they take their edges first.
            Controls.AddRange(new Control[] { mainCtrl, top, bottom });
            ClientSize = new Size(670, 656);
            Text = "Layer Manager";
            Name = "IxteTiaHostDlg";
        }
    }
}
