/*
 * A WinForms user control that collects a PTW project (.PRJ), its OBJECTS.IDX index and its .DRW
 * drawing files, passes those choices to the native SkmDataParserMarshal parser, has it generate
 * NORRITIX XML files and hands the main XML to NORRITIX through the NortaNo object.
 * ProcessSKMVersion first filters the command-line arguments, taking out the version and slogan
 * switches, and the remaining arguments go to NortaNo when an import starts. Import Project and
 * Lib Map both call CheckInput, ProcessArgs and SetPrjPath before SkmGenerateNorritixXmls.
 * SetPrjPath registers the drawings, project path and network flags with the parser. Lib Map also
 * extracts protective devices, lets the user map them in ProtDeviceMapping and registers those
 * mappings before generating. The drawing list view keeps "*" in its first column for the main
 * drawing and the full path in its second, and once an import has run the hosting top-level window
 * is closed by posting WM_CLOSE.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TELTERIX;
using System;
using System.ComponentModel;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace VelneNia
{
    /// <summary>
    /// UI utility to import PTW projects into NORRITIX
    /// </summary>
    public class frmPTWETAPDataXchange : UserControl
    {
        /// <summary>
        /// Win32 WM_CLOSE message number (0x0010), posted by OnWindowClose to the outermost parent
        /// window.
        /// </summary>
        private const int WM_CLOSE = 16;

        /// <summary>
        /// Shared with the ProtDeviceMapping dialog: receives the library path, project path and
        /// NortaNo object, and supplies the template database file name used by CopyDataBase.
        /// </summary>
        private DataEx dataEx;
        /// <summary>
        /// Holds the NORRITIX project name and directory, takes the filtered arguments in
        /// ProcessArgs and receives the generated XML in SendDataToNORRITIX.
        /// </summary>
        private NortaNo m_GU;

        /// <summary>
        /// Full path of the OBJECTS.IDX found for the project; it is mirrored into
        /// txtPrjIDXFilePath.Tag, which is what CheckInput tests.
        /// </summary>
        private string m_SkmProjectIDXFile;
        private string m_SkmProjectFilePath;
        private string m_SkmProjectName;
        private string m_SkmProjectNameNoExt;
        /// <summary>
        /// Full path of the drawing marked "*"; SkmAddDrawPathsListView passes 1 for this path and
        /// 0 for every other drawing.
        /// </summary>
        private string m_SkmMainDrawFilePath;
        private string m_ProjectName;
        private string m_ProjectPath;

        /// <summary>
        /// Output paths built by SetPrjPath; the first must exist after generation for the result
        /// to go to NORRITIX.
        /// </summary>
        private string m_ProjectPathAndName;
        private string m_ProjectPathAndNameStar;
        private string m_SelectedNorritixLibrary;
        private string m_SkmVersionStr;
        private SKMVERSION m_SkmVersionEnum;
        private bool m_IsComposite;
        private bool m_AutoLayout;
        private bool m_TccImport;
        private string m_LibFilePath;
        /// <summary>
        /// After ProcessSKMVersion this holds the arguments left once the -c and -p switches have
        /// been removed.
        /// </summary>
        private List<string> m_Args;
        private string m_slogan;
        private int m_SKMImportWinHandle;

        private IContainer components;
        private GroupBox gbInputFiles;
        private Label lbPrjFile;
        private Label lbl;
        private TextBox txtPrjIDXFilePath;
        private Button btnPrjFileBrowse;
        private Button btnDRWBrowse;
        private Label label1;
        private Button btnMainDRW;
        private Button btnRemoveDRW;
        private Button btnAddDRW;
        private Button btnLibraryBrowse;
        private TextBox textBox2;
        private Label label2;
        private CheckBox chkCompositeNetwork;
        private Button btnCancel;
        private Button btnImport;
        private Button btnLibMap;
        private Button btnHelp;
        private OpenFileDialog openfiledlgBrowseFile;
        private ListBox lsDRWFile;
        private GroupBox groupBox1;
        private Button button2;
        private Button btnProtXML;
        private Syncfusion.Windows.Forms.Grid.GridDataBoundGrid gridDataBoundGrid1;
        private ComboBox cmbTest;
        private GroupBox groupBox2;
        private ToolTip toolTipDE;
        private Button btnLibMapping;
        private TextBox txtNorritixLibFile;
        private Label label3;
        private ToolTip toolTip1;
        private CheckBox chkTccToStar;
        private ListView lvDrawFile;
        private CheckBox chkAutoLayout;
        private RadioButton rbSKMVer65;
        private RadioButton rbSKMVer6;
        private RadioButton rbSKMVer7;
        private Panel panel1;
        private RadioButton iecButton;
        private RadioButton ansiButton;

        [DllImport("user32.dll", EntryPoint = "PostMessageA", CharSet = CharSet.Auto)]
        private static extern int PostMessage(int hwnd, int wMsg, ushort wparam, uint lparam);

        [DllImport("user32.dll", EntryPoint = "GetParent", CharSet = CharSet.Auto)]
        private static extern IntPtr GetParent(IntPtr hWnd);

        /// <summary>
        /// Read by SetPrjPath and passed to the parser as 0 or 1 through SkmEnableCompositeNetwork.
        /// </summary>
        public bool TCCImport
        {
            get { return m_TccImport; }
            set { m_TccImport = value; }
        }

        /// <summary>
        /// Besides storing the flag, the setter disables the drawing list view while auto layout is
        /// on.
        /// </summary>
        public bool AutoLayout
        {
            get { return m_AutoLayout; }
            set
            {
                m_AutoLayout = value;
                SetAutoLayoutSetting(value);
            }
        }

        public NortaNo GU
        {
            get { return m_GU; }
            set { m_GU = value; }
        }

        /// <summary>
        /// The setter also shows the value in the read-only library text box.
        /// </summary>
        public string SelectedNorritixLibrary
        {
            get { return m_SelectedNorritixLibrary; }
            set
            {
                m_SelectedNorritixLibrary = value;
                SetSelectedNorritixLib();
            }
        }

        public string LibFilePath
        {
            get { return m_LibFilePath; }
            set
            {
                m_LibFilePath = value;
                SetLibFilePath();
            }
        }

        /// <summary>
        /// The setter also selects the list view row whose path column equals the value; null
        /// leaves the selection alone.
        /// </summary>
        public string SkmMainDrawFilePath
        {
            get { return m_SkmMainDrawFilePath; }
            set
            {
                m_SkmMainDrawFilePath = value;
                SetDrawListViewItem(value);
            }
        }

        /// <summary>
        /// The setter shows this path in txtPrjIDXFilePath, and that text is what SetPrjPath hands
        /// to SkmSetProjectPath.
        /// </summary>
        public string SkmProjectFilePath
        {
            get { return m_SkmProjectFilePath; }
            set
            {
                m_SkmProjectFilePath = value;
                SetSkmProjectIDXFilePath();
            }
        }

        /// <summary>
        /// The setter copies the value into txtPrjIDXFilePath.Tag, where CheckInput treats null or
        /// blank as a missing index file.
        /// </summary>
        public string SkmProjectIDXFile
        {
            get { return m_SkmProjectIDXFile; }
            set
            {
                m_SkmProjectIDXFile = value;
                SetSkmProjectIDXFile();
            }
        }

        /// <summary>
        /// Setting this also recomputes SkmProjectNameNoExt, which SetPrjPath and the mapping
        /// dialog use.
        /// </summary>
        public string SkmProjectName
        {
            get { return m_SkmProjectName; }
            set
            {
                m_SkmProjectName = value;
                SetSkmProjectNameNoExt();
            }
        }

        public string SkmProjectNameNoExt
        {
            get { return m_SkmProjectNameNoExt; }
            set { m_SkmProjectNameNoExt = value; }
        }

        /// <summary>
        /// The setter maps the string to SkmVersionEnum, the group box title and the matching
        /// version radio button.
        /// </summary>
        public string SkmVersionStr
        {
            get { return m_SkmVersionStr; }
            set
            {
                m_SkmVersionStr = value;
                SetSkmVersion();
            }
        }
        public string Slogan
        {
            get { return m_slogan; }
            set { m_slogan = value; }
        }

        public SKMVERSION SkmVersionEnum
        {
            get { return m_SkmVersionEnum; }
            set { m_SkmVersionEnum = value; }
        }

        /// <summary>
        /// The stored value is afterwards replaced by the composite checkbox state, because the
        /// setter calls SetCompositeNetwork.
        /// </summary>
        public bool IsComposite
        {
            get { return m_IsComposite; }
            set
            {
                m_IsComposite = value;
                SetCompositeNetwork();
            }
        }

        public List<string> Args
        {
            get { return m_Args; }
            set { m_Args = value; }
        }

        #region Property Accessors

        /// <summary>
        /// Copies the path into dataEx so the mapping dialog works with the same library file.
        /// </summary>
        private void SetLibFilePath()
        {
            dataEx.m_LibFilePath = m_LibFilePath;
        }

        private void SetCompositeNetwork()
        {
            // The checkbox is the single source for m_IsComposite; the IsComposite setter and the
            // checkbox event both end up here.
            m_IsComposite = chkCompositeNetwork.Checked;
        }

        private void SetSelectedNorritixLib()
        {
            txtNorritixLibFile.Text = m_SelectedNorritixLibrary;
        }

        private void SetDrawListViewItem(string value)
        {
            if (value != null)
            {
                if (lvDrawFile.Items.Count > 0)
                {
                    // Rows are matched on SubItems[1], the full path column; column 0 holds only
                    // the "*" marker.
                    var dList = lvDrawFile.Items.OfType<ListViewItem>().ToList();

                    ListViewItem currentItem = dList.FirstOrDefault(r => r.SubItems[1].Text == value);
                    int i = lvDrawFile.Items.IndexOf(currentItem);
                    if (lvDrawFile.Items[i] != null)
                    {
                        // Selecting the row raises the list view's SelectedIndexChanged event.
                        lvDrawFile.Items[i].Selected = true;
                    }
                }
            }
        }

        private void SetSkmProjectIDXFilePath()
        {
            txtPrjIDXFilePath.Text = m_SkmProjectFilePath;
        }

        private void SetSkmProjectIDXFile()
        {
            txtPrjIDXFilePath.Tag = m_SkmProjectIDXFile;
        }

        private void SetSkmProjectNameNoExt()
        {
            if (m_SkmProjectName == null)
            {
                return;
            }

            // Keeps everything before the first dot, so "Plant.v2.PRJ" becomes "Plant".
            string[] splitString = m_SkmProjectName.Split('.');
            m_SkmProjectNameNoExt = splitString[0];
        }

        private void SetSkmVersion()
        {
            // "SKM60" and "SKM65" are matched exactly; any other string, null included, selects
            // version 7.0.
            if (m_SkmVersionStr == "SKM60")
            {
                gbInputFiles.Text = "Input Files (PTW v6.0)";
                m_SkmVersionEnum = SKMVERSION.SKM60;
                // Checking an already checked button raises no CheckedChanged, which ends the
                // round trip through the rbSKMVer*_CheckedChanged handlers that call back into
                // this method.
                rbSKMVer6.Checked = true;
            }
            else if (m_SkmVersionStr == "SKM65")
            {
                gbInputFiles.Text = "Input Files (PTW v6.5)";
                m_SkmVersionEnum = SKMVERSION.SKM65;
                rbSKMVer65.Checked = true;
            }
            else
            {
                gbInputFiles.Text = "Input Files (PTW v7.0)";
                m_SkmVersionEnum = SKMVERSION.SKM70;
                rbSKMVer7.Checked = true;
            }
        }

        #endregion

        public frmPTWETAPDataXchange()
        {
            InitializeComponent();
            // dataEx and m_GU are created here so the property setters and handlers can use them
            // before any project is chosen.
            dataEx = new DataEx();
            m_GU = new NortaNo();
        }

        private void btnPrjFileBrowse_Click(object sender, EventArgs e)
        {
            DialogResult result = SetOpenDialogbox(BrowseOption.PRJ);
            if (result == DialogResult.OK)
            {
                // Clears every piece of state tied to the previous project before the new one is
                // read, so old drawings and the old main path cannot carry over.
                SkmProjectFilePath = null;
                SkmProjectIDXFile = null;
                lsDRWFile.DataSource = null;
                SkmMainDrawFilePath = null;
                lsDRWFile.DataSource = null;
                lvDrawFile.Items.Clear();
                
                // GetIdxFile runs first because it also sets SkmProjectName, from which
                // SkmProjectNameNoExt and the output file names are derived.
                SkmProjectIDXFile = GetIdxFile(openfiledlgBrowseFile.FileName);
                SkmProjectFilePath = openfiledlgBrowseFile.FileName;
                // For C:\P\Plant.PRJ this gives the NORRITIX project name "Plant.xml" and the
                // directory C:\P, which also becomes m_ProjectPath.
                m_GU.ProjectName = Path.GetFileNameWithoutExtension(openfiledlgBrowseFile.FileName) + ".xml";
                m_GU.NORRITIXProjectDir = Path.GetDirectoryName(openfiledlgBrowseFile.FileName);
                m_ProjectPath = m_GU.NORRITIXProjectDir;
                List<string> filelist = GetDRWFile(SkmProjectFilePath);
                // A project folder without .DRW files switches to auto layout; that checkbox's
                // handler then disables the drawing list and the composite option.
                if (filelist.Count == 0)
                {
                    chkAutoLayout.Checked = true;
                }
                else
                {
                    foreach (string str in filelist)
                    {
                        ListViewItem listViewItem2 = new ListViewItem();
                        listViewItem2.SubItems.Add(str);
                        lvDrawFile.Items.Add(listViewItem2);
                    }
                }

                if (lvDrawFile.Items.Count > 0)
                {
                    // GetDRWFile sorts by size, so the largest drawing becomes the default main
                    // drawing.
                    lvDrawFile.Items[0].SubItems[0] = new ListViewItem.ListViewSubItem(lvDrawFile.Items[0], "*");
                    SkmMainDrawFilePath = lvDrawFile.Items[0].SubItems[1].Text;
                }
            }
            // Called even when the dialog was cancelled; the result is ignored here and only its
            // prompts about a missing index file or main drawing reach the user.
            CheckInput();
        }

        private void btnDRWBrowse_Click(object sender, EventArgs e)
        {
            BrowseDrawFiles();
        }

        private void SetPrjPath()
        {
            // For a project "Plant" in folder D, this builds D\Plant_NORRITIX.xml and
            // D\PlantStar.xml. The first of these must exist after generation for the import to be
            // handed to NORRITIX.
            m_ProjectPathAndName = string.Format(@"{0}\{1}_NORRITIX.xml", m_ProjectPath, SkmProjectNameNoExt);
            m_ProjectPathAndNameStar = string.Format(@"{0}\{1}Star.xml", m_ProjectPath, SkmProjectNameNoExt);
            if (AutoLayout == false)
            {
                // When no main drawing has been chosen, the currently selected row becomes the
                // main drawing.
                SkmMainDrawFilePath = SkmMainDrawFilePath == null ? lvDrawFile.SelectedItems[0].SubItems[1].Text : SkmMainDrawFilePath;
            }

            // Drawings are registered before the project path and network flags are sent to the
            // parser.
            SkmAddDrawPathsListView();

            // Sends the .PRJ path shown in the text box, not the OBJECTS.IDX path, together with
            // the version enum as a short.
            SkmDataParserMarshal.SkmSetProjectPath(txtPrjIDXFilePath.Text.ToString(), (short)SkmVersionEnum);
            // The parser takes the composite and TCC options as 0/1 integers.
            int x = (IsComposite == true) ? 1 : 0;
            int y = (TCCImport == true) ? 1 : 0;
            SkmDataParserMarshal.SkmEnableCompositeNetwork(x, y);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // A false result stops the import; CheckInput has already shown any message.
            if (!CheckInput())
            {
                return;
            }
            ProcessArgs();
            SetPrjPath();

            // The control stays disabled while the native generation runs, so no further clicks
            // are handled until it returns.
            Enabled = false;
            int res = SkmDataParserMarshal.SkmGenerateNorritixXmls(m_ProjectPathAndName, m_ProjectPathAndNameStar);
            Enabled = true;

            // Success needs both a return code of 1 and the main XML on disk; otherwise only a
            // message is shown.
            if (res == 1 && File.Exists(m_ProjectPathAndName))
            {
                m_GU.SendDataToNORRITIX(true, m_ProjectPathAndName);
            }
            else
                MessageBox.Show("File not Found");

            // Runs whether or not the import succeeded, closing the host window.
            OnWindowClose();
        }

        public int SKMImportWinHandle
        {
            set { m_SKMImportWinHandle = value; }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnWindowClose();
        }

        public void OnWindowClose()
        {
            IntPtr ptrParent = Marshal.AllocHGlobal(4);
            IntPtr hWnd = Handle;

            IntPtr saviorHWND = hWnd;
            IntPtr parentHWND;
            // Walks up the GetParent chain until it returns zero; the last non-zero handle is the
            // outermost window hosting this control.
            do
            {
                parentHWND = GetParent(saviorHWND);
                if (parentHWND == (IntPtr)0)
                {
                    break;
                }

                saviorHWND = parentHWND;
            } while (true);

            // PostMessage queues the close and returns at once, so the host window closes after
            // this handler has finished.
            PostMessage((int)saviorHWND, WM_CLOSE, 0, 0);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Tag holds a hexadecimal string set in InitializeComponent; Convert.ToUInt64 with
            // base 16 accepts the "0x" prefix.
            string s1 = Tag.ToString();
            NortaNo.NORRITIXHelp(Handle, Convert.ToUInt64(s1, 16));
        }

        private void btnAddDRW_Click(object sender, EventArgs e)
        {
            AddDrawFiles();
        }

        private void btnRemoveDRW_Click(object sender, EventArgs e)
        {
            // Nothing is removed unless a row is selected.
            if (lvDrawFile.SelectedItems.Count == 0)
            {
                return;
            }

            if (lvDrawFile.SelectedItems == null)
            {
                return;
            }

            // Removing the main drawing clears the main path, so CheckInput asks for a new one
            // unless auto layout is on.
            if (SkmMainDrawFilePath == lvDrawFile.SelectedItems[0].SubItems[1].Text)
            {
                SkmMainDrawFilePath = null;
            }

            RemoveItemFromListView(lvDrawFile);
        }

        public static void RemoveItemFromListBox(ListBox lb)
        {
            if (lb.SelectedItem != null)
            {
                // The list box is bound to a list, so removal works on a copy of its strings and
                // then rebinds; resetting DataSource to null first forces the rebind.
                List<string> stringList = lb.Items.OfType<string>().ToList();
                stringList.Remove(lb.SelectedItem.ToString());
                lb.DataSource = null;
                lb.DataSource = stringList;
            }
        }

        public static void RemoveItemFromListView(ListView lv)
        {
            if (lv.SelectedItems != null)
            {
                // Rebuilds the list view from a copy without the first selected item; the same
                // item objects are re-added, so their markers and paths stay.
                List<ListViewItem> lvList = lv.Items.OfType<ListViewItem>().ToList();
                lvList.Remove(lv.SelectedItems[0]);
                lv.Items.Clear();
                foreach (var item in lvList)
                {
                    lv.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// This Method SkmAddDrawPathsListView the path of each drawing file and the main one in parameter
        /// </summary>
        public void SkmAddDrawPathsListView()
        {
            if (AutoLayout == false)
            {
                List<ListViewItem> ltem = lvDrawFile.Items.OfType<ListViewItem>().ToList();

                foreach (var item in ltem)
                {
                    string strFullPath = item.SubItems[1].Text;
                    // Only the row whose path equals SkmMainDrawFilePath is flagged 1; with no
                    // main path set every drawing gets 0.
                    int x = strFullPath == SkmMainDrawFilePath ? 1 : 0;
                    SkmDataParserMarshal.SkmAddDrawingPath(strFullPath, x);
                }
            }
            else
            {
                // With auto layout on, no drawing paths are sent at all, only the auto layout
                // switch.
                SkmDataParserMarshal.SkmEnableAutoLayout(AutoLayout);
            }
        }

        public void SkmAddDrawPaths()
        {
            // Works from the string list box rather than the list view; each entry is flagged 1
            // only when it equals the main drawing path.
            List<string> drawFileList = lsDRWFile.Items.OfType<string>().ToList();

            foreach (string textStr in drawFileList)
            {
                int x = textStr == SkmMainDrawFilePath ? 1 : 0;
                SkmDataParserMarshal.SkmAddDrawingPath(textStr, x);
            }
        }

        private DialogResult SetOpenDialogbox(BrowseOption browseoption)
        {
            // The filter comes from DataExHelper for the kind of file being browsed; the caller
            // reads FileName or FileNames afterwards.
            openfiledlgBrowseFile.Filter = DataExHelper.GetFilterString(browseoption);
            openfiledlgBrowseFile.AddExtension = true;
            openfiledlgBrowseFile.RestoreDirectory = true;

            DialogResult result = openfiledlgBrowseFile.ShowDialog(this);

            return result;
        }

        private void BrowseDrawFiles()
        {
            DialogResult result = SetOpenDialogbox(BrowseOption.DRW);

            if (result == DialogResult.OK)
            {
                // Selecting drawings replaces the whole list; the first picked file becomes the
                // main drawing and gets the "*" marker.
                if (openfiledlgBrowseFile.FileName.Length > 0)
                {
                    lsDRWFile.DataSource = null;
                    lvDrawFile.Items.Clear();
                    SkmMainDrawFilePath = null;
                    List<string> fileList = lsDRWFile.Items.OfType<string>().ToList();

                    foreach (string str in openfiledlgBrowseFile.FileNames)
                    {
                        fileList.Add(str);
                    }

                    SetDrawListView(fileList);

                    lvDrawFile.Items[0].SubItems[0] = new ListViewItem.ListViewSubItem(lvDrawFile.Items[0], "*");
                    SkmMainDrawFilePath = lvDrawFile.Items[0].SubItems[1].Text;
                }
            }
        }

        private void AddDrawFiles()
        {
            // Unlike BrowseDrawFiles this keeps the existing rows and turns on multiple selection
            // for the dialog.
            List<string> fileList = lsDRWFile.Items.OfType<string>().ToList();
            openfiledlgBrowseFile.Multiselect = true;
            DialogResult result = SetOpenDialogbox(BrowseOption.DRW);
            if (result == DialogResult.OK)
            {
                foreach (string str in openfiledlgBrowseFile.FileNames)
                {
                    // FindItemWithText does a prefix match that also searches subitems, so a
                    // picked path already present in the path column is skipped.
                    ListViewItem aItem = lvDrawFile.FindItemWithText(str);
                    if (aItem == null)
                    {
                        fileList.Add(str);
                    }
                }

                // SetDrawListView appends rows and never clears, so the existing rows stay in
                // front of the new ones.
                SetDrawListView(fileList);
            }
        }

        private void SetDrawListBox(List<string> filelist)
        {
            lsDRWFile.DataSource = null;
            lsDRWFile.DataSource = filelist;
        }

        private void SetDrawListView(List<string> filelist)
        {
            foreach (var dList in filelist)
            {
                ListViewItem listViewItem2 = new ListViewItem();
                listViewItem2.SubItems.Add(dList);
                lvDrawFile.Items.Add(listViewItem2);
            }
        }

        private bool CheckInput()
        {
            // An empty project path fails silently, since no project has been chosen yet.
            if (txtPrjIDXFilePath.Text.Trim() == string.Empty)
            {
                return false;
            }

            if (txtPrjIDXFilePath.Tag == null || (txtPrjIDXFilePath.Tag.ToString().Trim() == string.Empty))
            {
                MessageBox.Show("OBJECT.IDX file is missing, Please include that file as a part of your project");
                return false;
            }

            if (lsDRWFile.Items.Count < 0)
            {
                MessageBox.Show("OBJECT.IDX file is missing, Please include that file as a part of your project");
                return false;
            }

            // A main drawing is needed only when auto layout is off; the list box selection or a
            // main drawing path from the list view satisfies it.
            if (lsDRWFile.SelectedIndex < 0 && SkmMainDrawFilePath == null && !chkAutoLayout.Checked)
            {
                MessageBox.Show("Please Select Main Drawing File");
                return false;
            }

            return true;
        }

        private List<string> GetDRWFile(string fullpath)
        {
            List<string> objList = new List<string>();
            string prjFilePath = Path.GetDirectoryName(fullpath);
            DirectoryInfo dirInfo = new DirectoryInfo(prjFilePath);
            // Only the project's own folder is searched, and files are ordered largest first; for
            // 40 KB and 120 KB drawings the 120 KB one is listed first.
            List<FileInfo> fileIndoList = dirInfo.GetFiles("*.drw", SearchOption.TopDirectoryOnly).ToList();
            fileIndoList = fileIndoList.OrderByDescending(r => r.Length).ToList();
            objList = fileIndoList.Select(r => r.FullName).ToList();
            return objList;
        }

        private string GetIdxFile(string fullpath)
        {
            FileInfo fileInfo = new FileInfo(fullpath);

            string folderPath = fileInfo.DirectoryName;
            // Searches the project folder and all its subfolders; FirstOrDefault returns null when
            // none is found, which CheckInput then reports.
            string[] filePaths = Directory.GetFiles(folderPath, "OBJECTS.IDX", SearchOption.AllDirectories);
            SkmProjectName = fileInfo.Name;

            return filePaths.FirstOrDefault();
        }

        private void btnMainDRW_Click(object sender, EventArgs e)
        {
            // Rebuilds the list so that exactly one row, the selected one, carries "*" and every
            // other marker cell is emptied.
            if (lvDrawFile.SelectedItems.Count > 0)
            {
                List<ListViewItem> ltem = lvDrawFile.Items.OfType<ListViewItem>().ToList();
                ListViewItem sitem = lvDrawFile.SelectedItems[0];

                lvDrawFile.Items.Clear();
                SkmMainDrawFilePath = sitem.SubItems[1].Text;
                
                foreach (var item in ltem)
                {
                    item.SubItems[0] = new ListViewItem.ListViewSubItem(item, string.Empty);
                    if (item == sitem)
                        item.SubItems[0] = new ListViewItem.ListViewSubItem(item, "*");

                    lvDrawFile.Items.Add(item);
                }
            }
        }

        public bool ProcessSKMVersion()
        {
            try
            {
                // Returns false without a message when NortaNo reports a previous instance.
                if (NortaNo.PrevInstance() == true)
                {
                    return false;
                }

                List<string> skmArgs = Args;

                // At least two arguments are required; anything shorter is reported as invalid.
                if (skmArgs.Count() <= 1)
                {
                    MessageBox.Show(@"One or more arguments passed to the NORRITIX data Exchange are Invalid.", @"NORRITIX Data Exchange", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The following only pertains to the version, removes extra stuff and makes an internal list
                List<string> fileargs = new List<string>(skmArgs);

                // Loops over a snapshot (ToList) so entries can be removed from fileargs inside
                // the loop.
                foreach (var skmarg in fileargs.ToList())
                {
                    // A switch must carry a value: "-c" alone is ignored, while "-cSKM65" sets the
                    // version string to "SKM65".
                    if (skmarg.Length > 2)
                    {
                        if (skmarg.IndexOf("-c") == 0 || skmarg.IndexOf("-C") == 0)
                        {
                            SkmVersionStr = skmarg.Substring(2);
                            fileargs.Remove(skmarg);
                        }
                        else if (skmarg.IndexOf("-b") == 0 || skmarg.IndexOf("-B") == 0)
                        {
                            // Unlike -c and -p, the -b argument stays in the list and is later
                            // passed on to NortaNo as well.
                            SelectedNorritixLibrary = skmarg.Substring(2);
                        }
                        else if (skmarg.IndexOf("-p") == 0 || skmarg.IndexOf("-P") == 0)
                        {
                            Slogan = skmarg.Substring(2);
                            fileargs.Remove(skmarg);
                        }
                    }
                }

                // Replaces the argument list with the filtered copy that ProcessArgs later
                // forwards.
                m_Args = fileargs;
                return true;
            }
            catch (MissingFieldException mfe)
            {
                MessageBox.Show(mfe.Message);
                return false;
            }
        }

        private void ProcessArgs()
        {
            if (m_Args != null)
            {
                // The filtered arguments are applied to NortaNo before the project folder and
                // database are set up.
                m_GU.ProcessArgs(m_Args.OfType<string>().ToArray());
                if (!Directory.Exists(m_ProjectPath))
                {
                    Directory.CreateDirectory(m_ProjectPath);
                }

                // The mapping database is copied only when the project folder has none yet, which
                // also avoids File.Copy failing on an existing target.
                if (!File.Exists(string.Format(@"{0}\TDB_{1}_SkmToNorritix.mdb", m_ProjectPath, m_ProjectName)))
                {
                    CopyDataBase();
                }
            }
        }

        /// <summary>
        /// Copies the mapping database template (DataExRes next to the plug-in) into the project folder as
        /// TDB_&lt;project&gt;_SkmToNorritix.mdb; without an installed template there is nothing to copy.
        /// </summary>
        private void CopyDataBase()
        {
            string template = string.Format(@"{0}\DataExRes\{1}", Application.StartupPath, dataEx.dataBaseName);
            if (File.Exists(template))
            {
                // File.Copy without overwrite throws if the target exists, which is why
                // ProcessArgs checks for it first.
                File.Copy(template, string.Format(@"{0}\TDB_{1}_SkmToNorritix.mdb", m_ProjectPath, m_ProjectName));
            }
        }

        private void Event_lsDrawFile_MouseMove(object sender, MouseEventArgs e)
        {
            string output = string.Empty;
            // IndexFromPoint gives a negative index when the pointer is not over an entry, and the
            // tooltip is then set to an empty string.
            int index = lsDRWFile.IndexFromPoint(e.Location);
            if (index >= 0 && index < lsDRWFile.Items.Count)
            {
                output = lsDRWFile.Items[index].ToString();
            }
            toolTipDE.SetToolTip(lsDRWFile, output);

            //// Set the ToolTip delays.
            toolTipDE.InitialDelay = 5000;
            toolTipDE.ShowAlways = true;
        }

        /// <summary>
        /// Runs the protective device mapping dialog and, if the user chooses to import, registers
        /// every mapping and generates the XML exactly as Import Project does.
        /// </summary>
        private void btnLibMapping_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckInput())
                {
                    return;
                }
                ProcessArgs();
                SetPrjPath();
                
                // The breaker library dictionary is filled only once; later clicks reuse it.
                if (DataExHelper.LVCBLibValues.Count() == 0)
                {
                    CreateLVCBDictionary(string.Empty);
                }
                string ptwProtFilePath = m_ProjectPath + "\\ptwprot.xml";
                string saveMappingDataFile = m_ProjectPath + "\\SaveMappingData.xml";

                Enabled = false;
                // The parser writes the project's protective devices to ptwprot.xml, which the
                // mapping dialog reads.
                SkmDataParserMarshal.SkmExtractProtectiveDevices(ptwProtFilePath);

                string mappingXlsFile = string.Format(@"{0}\DataExRes\SkmToNorritixLookupTables.xlsx", Application.StartupPath);

                // dataEx receives the current NortaNo object and project path before the dialog is
                // built around it.
                dataEx.m_GU = m_GU;
                dataEx.m_ProjectPath = m_ProjectPath;
                ProtDeviceMapping enterMapping = new ProtDeviceMapping(ptwProtFilePath, mappingXlsFile, dataEx, m_GU, saveMappingDataFile, SkmProjectNameNoExt, m_slogan);
                enterMapping.SaveMappingDataFile = saveMappingDataFile;
                enterMapping.IsAnsiProject = ansiButton.Checked;
                enterMapping.ShowDialog();
                // Closing the dialog without import re-enables the control and leaves the window
                // open.
                if (enterMapping.IsImport == false)
                {
                    Enabled = true;
                    return;
                }

                // All device mappings must be registered before SkmGenerateNorritixXmls runs, or
                // they are not applied.
                SkmDataParserMarshal.SkmSetProtectiveDeviceMapping(mappingXlsFile);

                SkmDataParserLibCLR.ExportFunctions function = new SkmDataParserLibCLR.ExportFunctions();


                // Fuse and breaker entries are converted with GetXmlPropValueDict, relay entries
                // with ExportToDictionary; each is keyed by PTW device name and function.
                foreach (var item in enterMapping.fuseUC.FuseMapping_Dict)
                {
                    var selectedFixedDataSource = item.Value;

                    var xmlNorritixObject = selectedFixedDataSource.GetXmlPropValueDict();

                    function.SkmAddPDMapping(item.Key.PtwDevName, item.Key.PtwFunction, xmlNorritixObject);
                }
                foreach (var item in enterMapping.lvcbUC.LVCBMapping_Dict)
                {
                    var selectedFixedDataSource = item.Value;

                    var xmlNorritixObject = selectedFixedDataSource.GetXmlPropValueDict();

                    function.SkmAddPDMapping(item.Key.PtwDevName, item.Key.PtwFunction, xmlNorritixObject);
                }
                foreach (var item in enterMapping.relayUC.RelayMapping_Dict)
                {
                    var selectedFixedDataSource = item.Value;

                    var xmlNorritixObject = selectedFixedDataSource.ExportToDictionary();

                    function.SkmAddPDMapping(item.Key.PtwDevName, item.Key.PtwFunction, xmlNorritixObject);
                }

                // IsImport is already known to be true at this point, so generation always runs
                // after the mappings are registered.
                if (enterMapping.IsImport)
                {
                    int res = SkmDataParserMarshal.SkmGenerateNorritixXmls(m_ProjectPathAndName, m_ProjectPathAndNameStar);
                    
                    if (res == 1 && File.Exists(m_ProjectPathAndName))
                    {
                        m_GU.SendDataToNORRITIX(true, m_ProjectPathAndName);
                    }
                    else
                        MessageBox.Show("File not Found");

                    OnWindowClose();
                }
                Enabled = true;
            }
            catch
            {
                MessageBox.Show("SKM Project Can not be parsed. Try to Close the project first.");
                Enabled = true;
            }
        }

        /// <summary>
        /// Lists the breaker and relay setting elements of the library XML (the given file, else the chosen
        /// library file) into DataExHelper.LVCBLibValues and RelayLibValues; without a library file there is
        /// nothing to list.
        /// </summary>
        private void CreateLVCBDictionary(string path)
        {
            // An empty argument falls back to the chosen library file, so
            // CreateLVCBDictionary(string.Empty) reads m_LibFilePath.
            string libXml = string.IsNullOrEmpty(path) ? m_LibFilePath : path;
            if (string.IsNullOrEmpty(libXml) || !File.Exists(libXml))
            {
                return;
            }
            new LVCBDictionary(libXml).ReadToDictionary();
            new RelayDictionary(libXml).ReadToDictionary();
        }

        private void btnLibFile_Click(object sender, EventArgs e)
        {
            DialogResult result = SetOpenDialogbox(BrowseOption.LIB);
            if (result == DialogResult.OK)
            {
                SetLibFilePath();
            }
        }

        private void chkCompositeNetwork_CheckedChanged(object sender, EventArgs e)
        {
            SetCompositeNetwork();
        }

        /// <summary>
        /// Column 0 is the narrow main drawing marker and column 1 the full path, matching the
        /// SubItems[1] reads elsewhere.
        /// </summary>
        private void frmPTWETAPDataXchange_Load(object sender, EventArgs e)
        {
            lvDrawFile.Columns.Add("", 10, HorizontalAlignment.Center); //width of Main File column is set to 10
            lvDrawFile.Columns.Add("File Name", 350, HorizontalAlignment.Left);
            lvDrawFile.View = View.Details;
        }

        private void lvDrawFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView.SelectedListViewItemCollection li = lvDrawFile.SelectedItems;
            if (li == null)
            {
                return;
            }
            if (li.Count > 0)
            {
                var item2 = li[0].Text;
                var subitem2 = li[0].SubItems;
                var subitem22 = subitem2[1].Text;
            }
        }

        /// <summary>
        /// Turning auto layout on or off also disables or enables composite networks and always
        /// unchecks that box, which updates m_IsComposite through its own handler.
        /// </summary>
        private void chkAutoLayout_CheckedChanged(object sender, EventArgs e)
        {
            CheckAutoLayoutOption();

            chkCompositeNetwork.Enabled = !chkAutoLayout.Checked;
            chkCompositeNetwork.Checked = false;
        }

        public void CheckAutoLayoutOption()
        {
            AutoLayout = chkAutoLayout.Checked;
        }

        private void SetTccImportSetting()
        {
        }

        public void SetTccImportOption()
        {
            TCCImport = chkTccToStar.Checked;
        }

        /// <summary>
        /// The drawing list is locked while auto layout is on because its entries are not sent to
        /// the parser then.
        /// </summary>
        private void SetAutoLayoutSetting(bool value)
        {
            lvDrawFile.Enabled = !value;
        }

        private void chkTccToStar_CheckedChanged(object sender, EventArgs e)
        {
            SetTccImportOption();
        }

        /// <summary>
        /// The version buttons are created disabled, so these handlers run when code checks a
        /// button, as SetSkmVersion does.
        /// </summary>
        private void rbSKMVer6_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                SkmVersionStr = "SKM60";
                SetSkmVersion();
            }
        }

        private void rbSKMVer65_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                SkmVersionStr = "SKM65";
                SetSkmVersion();
            }
        }

        /// <summary>
        /// rbSKMVer7 is checked in InitializeComponent before this handler is attached, so that
        /// initial check raises no event.
        /// </summary>
        private void rbSKMVer7_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                SkmVersionStr = "SKM70";
                SetSkmVersion();
            }
        }

        /// <summary>
        /// Releases the designer component container, which owns the two tooltips.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; it also sets Tag to the hexadecimal string read by btnHelp_Click,
        /// starts with ANSI and SKM 7.0 checked, and adds a hidden group box of test controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbInputFiles = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.iecButton = new System.Windows.Forms.RadioButton();
            this.ansiButton = new System.Windows.Forms.RadioButton();
            this.rbSKMVer7 = new System.Windows.Forms.RadioButton();
            this.rbSKMVer65 = new System.Windows.Forms.RadioButton();
            this.rbSKMVer6 = new System.Windows.Forms.RadioButton();
            this.chkAutoLayout = new System.Windows.Forms.CheckBox();
            this.lvDrawFile = new System.Windows.Forms.ListView();
            this.chkTccToStar = new System.Windows.Forms.CheckBox();
            this.txtNorritixLibFile = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbTest = new System.Windows.Forms.ComboBox();
            this.gridDataBoundGrid1 = new Syncfusion.Windows.Forms.Grid.GridDataBoundGrid();
            this.button2 = new System.Windows.Forms.Button();
            this.btnProtXML = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLibMap = new System.Windows.Forms.Button();
            this.lsDRWFile = new System.Windows.Forms.ListBox();
            this.btnLibraryBrowse = new System.Windows.Forms.Button();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.chkCompositeNetwork = new System.Windows.Forms.CheckBox();
            this.btnMainDRW = new System.Windows.Forms.Button();
            this.btnRemoveDRW = new System.Windows.Forms.Button();
            this.btnAddDRW = new System.Windows.Forms.Button();
            this.btnDRWBrowse = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnPrjFileBrowse = new System.Windows.Forms.Button();
            this.txtPrjIDXFilePath = new System.Windows.Forms.TextBox();
            this.lbPrjFile = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.openfiledlgBrowseFile = new System.Windows.Forms.OpenFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.toolTipDE = new System.Windows.Forms.ToolTip(this.components);
            this.btnLibMapping = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gbInputFiles.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataBoundGrid1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInputFiles
            // 
            this.gbInputFiles.BackColor = System.Drawing.SystemColors.Control;
            this.gbInputFiles.Controls.Add(this.panel1);
            this.gbInputFiles.Controls.Add(this.rbSKMVer7);
            this.gbInputFiles.Controls.Add(this.rbSKMVer65);
            this.gbInputFiles.Controls.Add(this.rbSKMVer6);
            this.gbInputFiles.Controls.Add(this.chkAutoLayout);
            this.gbInputFiles.Controls.Add(this.lvDrawFile);
            this.gbInputFiles.Controls.Add(this.chkTccToStar);
            this.gbInputFiles.Controls.Add(this.txtNorritixLibFile);
            this.gbInputFiles.Controls.Add(this.label3);
            this.gbInputFiles.Controls.Add(this.groupBox1);
            this.gbInputFiles.Controls.Add(this.lsDRWFile);
            this.gbInputFiles.Controls.Add(this.btnLibraryBrowse);
            this.gbInputFiles.Controls.Add(this.textBox2);
            this.gbInputFiles.Controls.Add(this.chkCompositeNetwork);
            this.gbInputFiles.Controls.Add(this.btnMainDRW);
            this.gbInputFiles.Controls.Add(this.btnRemoveDRW);
            this.gbInputFiles.Controls.Add(this.btnAddDRW);
            this.gbInputFiles.Controls.Add(this.btnDRWBrowse);
            this.gbInputFiles.Controls.Add(this.label1);
            this.gbInputFiles.Controls.Add(this.btnPrjFileBrowse);
            this.gbInputFiles.Controls.Add(this.txtPrjIDXFilePath);
            this.gbInputFiles.Controls.Add(this.lbPrjFile);
            this.gbInputFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbInputFiles.Location = new System.Drawing.Point(9, 10);
            this.gbInputFiles.Margin = new System.Windows.Forms.Padding(2);
            this.gbInputFiles.Name = "gbInputFiles";
            this.gbInputFiles.Padding = new System.Windows.Forms.Padding(2);
            this.gbInputFiles.Size = new System.Drawing.Size(656, 378);
            this.gbInputFiles.TabIndex = 0;
            this.gbInputFiles.TabStop = false;
            this.gbInputFiles.Text = "Input Files(PTW v6.0)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.iecButton);
            this.panel1.Controls.Add(this.ansiButton);
            this.panel1.Location = new System.Drawing.Point(445, 344);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(99, 29);
            this.panel1.TabIndex = 25;
            // 
            // iecButton
            // 
            this.iecButton.AutoSize = true;
            this.iecButton.Location = new System.Drawing.Point(59, 7);
            this.iecButton.Name = "iecButton";
            this.iecButton.Size = new System.Drawing.Size(42, 17);
            this.iecButton.TabIndex = 1;
            this.iecButton.Text = "IEC";
            this.iecButton.UseVisualStyleBackColor = true;
            // 
            // ansiButton
            // 
            this.ansiButton.AutoSize = true;
            this.ansiButton.Checked = true;
            this.ansiButton.Location = new System.Drawing.Point(3, 7);
            this.ansiButton.Name = "ansiButton";
            this.ansiButton.Size = new System.Drawing.Size(50, 17);
            this.ansiButton.TabIndex = 0;
            this.ansiButton.TabStop = true;
            this.ansiButton.Text = "ANSI";
            this.ansiButton.UseVisualStyleBackColor = true;
            // 
            // rbSKMVer7
            // 
            this.rbSKMVer7.AutoSize = true;
            this.rbSKMVer7.Checked = true;
            this.rbSKMVer7.Enabled = false;
            this.rbSKMVer7.Location = new System.Drawing.Point(233, 351);
            this.rbSKMVer7.Name = "rbSKMVer7";
            this.rbSKMVer7.Size = new System.Drawing.Size(88, 17);
            this.rbSKMVer7.TabIndex = 24;
            this.rbSKMVer7.TabStop = true;
            this.rbSKMVer7.Text = "SKM Ver. 7.0";
            this.rbSKMVer7.UseVisualStyleBackColor = true;
            this.rbSKMVer7.CheckedChanged += new System.EventHandler(this.rbSKMVer7_CheckedChanged);
            // 
            // rbSKMVer65
            // 
            this.rbSKMVer65.AutoSize = true;
            this.rbSKMVer65.Enabled = false;
            this.rbSKMVer65.Location = new System.Drawing.Point(129, 351);
            this.rbSKMVer65.Name = "rbSKMVer65";
            this.rbSKMVer65.Size = new System.Drawing.Size(88, 17);
            this.rbSKMVer65.TabIndex = 23;
            this.rbSKMVer65.Text = "SKM Ver. 6.5";
            this.rbSKMVer65.UseVisualStyleBackColor = true;
            this.rbSKMVer65.CheckedChanged += new System.EventHandler(this.rbSKMVer65_CheckedChanged);
            // 
            // rbSKMVer6
            // 
            this.rbSKMVer6.AutoSize = true;
            this.rbSKMVer6.Enabled = false;
            this.rbSKMVer6.Location = new System.Drawing.Point(35, 351);
            this.rbSKMVer6.Name = "rbSKMVer6";
            this.rbSKMVer6.Size = new System.Drawing.Size(88, 17);
            this.rbSKMVer6.TabIndex = 22;
            this.rbSKMVer6.Text = "SKM Ver. 6.0";
            this.rbSKMVer6.UseVisualStyleBackColor = true;
            this.rbSKMVer6.CheckedChanged += new System.EventHandler(this.rbSKMVer6_CheckedChanged);
            // 
            // chkAutoLayout
            // 
            this.chkAutoLayout.AutoSize = true;
            this.chkAutoLayout.Location = new System.Drawing.Point(160, 246);
            this.chkAutoLayout.Margin = new System.Windows.Forms.Padding(2);
            this.chkAutoLayout.Name = "chkAutoLayout";
            this.chkAutoLayout.Size = new System.Drawing.Size(350, 17);
            this.chkAutoLayout.TabIndex = 21;
            this.chkAutoLayout.Text = "Disregard the listed drawing files and use NORRITIX Auto-Layout program";
            this.toolTip1.SetToolTip(this.chkAutoLayout, "Conversion will ignore original project Layout and instead use NORRITIX’s Auto-Layout program. ");
            this.chkAutoLayout.UseVisualStyleBackColor = true;
            this.chkAutoLayout.CheckedChanged += new System.EventHandler(this.chkAutoLayout_CheckedChanged);
            // 
            // lvDrawFile
            // 
            this.lvDrawFile.FullRowSelect = true;
            this.lvDrawFile.Location = new System.Drawing.Point(160, 49);
            this.lvDrawFile.MultiSelect = false;
            this.lvDrawFile.Name = "lvDrawFile";
            this.lvDrawFile.Size = new System.Drawing.Size(384, 189);
            this.lvDrawFile.TabIndex = 20;
            this.toolTip1.SetToolTip(this.lvDrawFile, "Displays the selected drawing files associated with the selected PTW project");
            this.lvDrawFile.UseCompatibleStateImageBehavior = false;
            this.lvDrawFile.View = System.Windows.Forms.View.Details;
            this.lvDrawFile.SelectedIndexChanged += new System.EventHandler(this.lvDrawFile_SelectedIndexChanged);
            // 
            // chkTccToStar
            // 
            this.chkTccToStar.AutoSize = true;
            this.chkTccToStar.Location = new System.Drawing.Point(160, 290);
            this.chkTccToStar.Margin = new System.Windows.Forms.Padding(2);
            this.chkTccToStar.Name = "chkTccToStar";
            this.chkTccToStar.Size = new System.Drawing.Size(191, 17);
            this.chkTccToStar.TabIndex = 19;
            this.chkTccToStar.Text = "Convert CAPTOR TCCs into STAR";
            this.toolTip1.SetToolTip(this.chkTccToStar, "Import TCCs created in CAPTOR into STAR");
            this.chkTccToStar.UseVisualStyleBackColor = true;
            this.chkTccToStar.CheckedChanged += new System.EventHandler(this.chkTccToStar_CheckedChanged);
            // 
            // txtNorritixLibFile
            // 
            this.txtNorritixLibFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNorritixLibFile.Enabled = false;
            this.txtNorritixLibFile.Location = new System.Drawing.Point(160, 319);
            this.txtNorritixLibFile.Margin = new System.Windows.Forms.Padding(2);
            this.txtNorritixLibFile.Name = "txtNorritixLibFile";
            this.txtNorritixLibFile.Size = new System.Drawing.Size(384, 20);
            this.txtNorritixLibFile.TabIndex = 18;
            this.toolTip1.SetToolTip(this.txtNorritixLibFile, "Displays the path of the selected library file associated with the selected PTW project ");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 321);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Selected NORRITIX Library :";
            this.toolTip1.SetToolTip(this.label3, "Displays the path of the selected library file associated with the selected PTW project ");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbTest);
            this.groupBox1.Controls.Add(this.gridDataBoundGrid1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.btnProtXML);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnLibMap);
            this.groupBox1.Location = new System.Drawing.Point(711, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(143, 262);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Testing Code";
            this.groupBox1.Visible = false;
            // 
            // cmbTest
            // 
            this.cmbTest.FormattingEnabled = true;
            this.cmbTest.Location = new System.Drawing.Point(6, 158);
            this.cmbTest.Margin = new System.Windows.Forms.Padding(2);
            this.cmbTest.Name = "cmbTest";
            this.cmbTest.Size = new System.Drawing.Size(92, 21);
            this.cmbTest.TabIndex = 3;
            // 
            // gridDataBoundGrid1
            // 
            this.gridDataBoundGrid1.AllowDragSelectedCols = true;
            this.gridDataBoundGrid1.IsSpreadsheetFillSeries = false;
            this.gridDataBoundGrid1.Location = new System.Drawing.Point(6, 98);
            this.gridDataBoundGrid1.Margin = new System.Windows.Forms.Padding(2);
            this.gridDataBoundGrid1.Name = "gridDataBoundGrid1";
            this.gridDataBoundGrid1.OptimizeInsertRemoveCells = true;
            this.gridDataBoundGrid1.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.GrayWhenLostFocus;
            this.gridDataBoundGrid1.Size = new System.Drawing.Size(126, 41);
            this.gridDataBoundGrid1.SmartSizeBox = false;
            this.gridDataBoundGrid1.SortBehavior = Syncfusion.Windows.Forms.Grid.GridSortBehavior.DoubleClick;
            this.gridDataBoundGrid1.SpreadsheetLikeSelection = false;
            this.gridDataBoundGrid1.TabIndex = 2;
            this.gridDataBoundGrid1.Text = "gridDataBoundGrid1";
            this.gridDataBoundGrid1.UseListChangedEvent = true;
            this.gridDataBoundGrid1.UseRightToLeftCompatibleTextBox = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(6, 48);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // btnProtXML
            // 
            this.btnProtXML.Location = new System.Drawing.Point(6, 19);
            this.btnProtXML.Name = "btnProtXML";
            this.btnProtXML.Size = new System.Drawing.Size(75, 23);
            this.btnProtXML.TabIndex = 0;
            this.btnProtXML.Text = "Prot XML";
            this.btnProtXML.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 126);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Library File(*.LIB): ";
            this.label2.Visible = false;
            // 
            // btnLibMap
            // 
            this.btnLibMap.Location = new System.Drawing.Point(9, 98);
            this.btnLibMap.Margin = new System.Windows.Forms.Padding(2);
            this.btnLibMap.Name = "btnLibMap";
            this.btnLibMap.Size = new System.Drawing.Size(75, 20);
            this.btnLibMap.TabIndex = 9;
            this.btnLibMap.Text = "Lib Map";
            this.btnLibMap.UseVisualStyleBackColor = true;
            this.btnLibMap.Visible = false;
            // 
            // lsDRWFile
            // 
            this.lsDRWFile.FormattingEnabled = true;
            this.lsDRWFile.Location = new System.Drawing.Point(160, 56);
            this.lsDRWFile.Name = "lsDRWFile";
            this.lsDRWFile.Size = new System.Drawing.Size(384, 17);
            this.lsDRWFile.TabIndex = 13;
            this.lsDRWFile.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Event_lsDrawFile_MouseMove);
            // 
            // btnLibraryBrowse
            // 
            this.btnLibraryBrowse.Location = new System.Drawing.Point(1021, 218);
            this.btnLibraryBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnLibraryBrowse.Name = "btnLibraryBrowse";
            this.btnLibraryBrowse.Size = new System.Drawing.Size(75, 21);
            this.btnLibraryBrowse.TabIndex = 12;
            this.btnLibraryBrowse.Text = "Browse...";
            this.btnLibraryBrowse.UseVisualStyleBackColor = true;
            this.btnLibraryBrowse.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(693, 218);
            this.textBox2.Margin = new System.Windows.Forms.Padding(2);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(318, 20);
            this.textBox2.TabIndex = 11;
            this.textBox2.Visible = false;
            // 
            // chkCompositeNetwork
            // 
            this.chkCompositeNetwork.AutoSize = true;
            this.chkCompositeNetwork.Location = new System.Drawing.Point(160, 268);
            this.chkCompositeNetwork.Margin = new System.Windows.Forms.Padding(2);
            this.chkCompositeNetwork.Name = "chkCompositeNetwork";
            this.chkCompositeNetwork.Size = new System.Drawing.Size(234, 17);
            this.chkCompositeNetwork.TabIndex = 9;
            this.chkCompositeNetwork.Text = "Place each drawing in a composite Network";
            this.toolTip1.SetToolTip(this.chkCompositeNetwork, "Each 1-Line from list will be imported into a separate Composite Network nested under the main presentation");
            this.chkCompositeNetwork.UseVisualStyleBackColor = true;
            this.chkCompositeNetwork.CheckedChanged += new System.EventHandler(this.chkCompositeNetwork_CheckedChanged);
            // 
            // btnMainDRW
            // 
            this.btnMainDRW.Location = new System.Drawing.Point(564, 162);
            this.btnMainDRW.Margin = new System.Windows.Forms.Padding(2);
            this.btnMainDRW.Name = "btnMainDRW";
            this.btnMainDRW.Size = new System.Drawing.Size(75, 27);
            this.btnMainDRW.TabIndex = 8;
            this.btnMainDRW.Text = "Main .DRW";
            this.toolTip1.SetToolTip(this.btnMainDRW, "Select the 1-Line drawing that will become the main presentation One-Line when importing into NORRITIX ");
            this.btnMainDRW.UseVisualStyleBackColor = true;
            this.btnMainDRW.Click += new System.EventHandler(this.btnMainDRW_Click);
            // 
            // btnRemoveDRW
            // 
            this.btnRemoveDRW.Location = new System.Drawing.Point(564, 128);
            this.btnRemoveDRW.Margin = new System.Windows.Forms.Padding(2);
            this.btnRemoveDRW.Name = "btnRemoveDRW";
            this.btnRemoveDRW.Size = new System.Drawing.Size(75, 27);
            this.btnRemoveDRW.TabIndex = 7;
            this.btnRemoveDRW.Text = "Remove";
            this.toolTip1.SetToolTip(this.btnRemoveDRW, "Remove 1-Line drawings from the list");
            this.btnRemoveDRW.UseVisualStyleBackColor = true;
            this.btnRemoveDRW.Click += new System.EventHandler(this.btnRemoveDRW_Click);
            // 
            // btnAddDRW
            // 
            this.btnAddDRW.Location = new System.Drawing.Point(564, 94);
            this.btnAddDRW.Margin = new System.Windows.Forms.Padding(2);
            this.btnAddDRW.Name = "btnAddDRW";
            this.btnAddDRW.Size = new System.Drawing.Size(75, 27);
            this.btnAddDRW.TabIndex = 6;
            this.btnAddDRW.Text = "Add...";
            this.toolTip1.SetToolTip(this.btnAddDRW, "Add more 1-Line drawings to the list");
            this.btnAddDRW.UseVisualStyleBackColor = true;
            this.btnAddDRW.Click += new System.EventHandler(this.btnAddDRW_Click);
            // 
            // btnDRWBrowse
            // 
            this.btnDRWBrowse.Location = new System.Drawing.Point(564, 59);
            this.btnDRWBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnDRWBrowse.Name = "btnDRWBrowse";
            this.btnDRWBrowse.Size = new System.Drawing.Size(75, 27);
            this.btnDRWBrowse.TabIndex = 5;
            this.btnDRWBrowse.Text = "Select...";
            this.toolTip1.SetToolTip(this.btnDRWBrowse, "Clear 1-Line drawings from the list, and display only the 1-Line selected ");
            this.btnDRWBrowse.UseVisualStyleBackColor = true;
            this.btnDRWBrowse.Click += new System.EventHandler(this.btnDRWBrowse_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 56);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 26);
            this.label1.TabIndex = 3;
            this.label1.Text = "Multiple Drawing File\r\nSelection (*.DRW) :";
            this.toolTip1.SetToolTip(this.label1, "Displays the selected drawing files associated with the selected PTW project");
            // 
            // btnPrjFileBrowse
            // 
            this.btnPrjFileBrowse.Location = new System.Drawing.Point(564, 24);
            this.btnPrjFileBrowse.Margin = new System.Windows.Forms.Padding(2);
            this.btnPrjFileBrowse.Name = "btnPrjFileBrowse";
            this.btnPrjFileBrowse.Size = new System.Drawing.Size(75, 27);
            this.btnPrjFileBrowse.TabIndex = 2;
            this.btnPrjFileBrowse.Text = "Browse...";
            this.toolTip1.SetToolTip(this.btnPrjFileBrowse, "Browse to select the PTW project file");
            this.btnPrjFileBrowse.UseVisualStyleBackColor = true;
            this.btnPrjFileBrowse.Click += new System.EventHandler(this.btnPrjFileBrowse_Click);
            // 
            // txtPrjIDXFilePath
            // 
            this.txtPrjIDXFilePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrjIDXFilePath.Enabled = false;
            this.txtPrjIDXFilePath.Location = new System.Drawing.Point(160, 24);
            this.txtPrjIDXFilePath.Margin = new System.Windows.Forms.Padding(2);
            this.txtPrjIDXFilePath.Name = "txtPrjIDXFilePath";
            this.txtPrjIDXFilePath.Size = new System.Drawing.Size(384, 20);
            this.txtPrjIDXFilePath.TabIndex = 1;
            this.toolTip1.SetToolTip(this.txtPrjIDXFilePath, "Displays the path of the selected PTW project file");
            // 
            // lbPrjFile
            // 
            this.lbPrjFile.AutoSize = true;
            this.lbPrjFile.Location = new System.Drawing.Point(32, 24);
            this.lbPrjFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbPrjFile.Name = "lbPrjFile";
            this.lbPrjFile.Size = new System.Drawing.Size(101, 13);
            this.lbPrjFile.TabIndex = 0;
            this.lbPrjFile.Text = "Project File (*.PRJ) :";
            this.toolTip1.SetToolTip(this.lbPrjFile, "Displays the path of the selected PTW project file");
            // 
            // lbl
            // 
            this.lbl.AutoSize = true;
            this.lbl.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl.Location = new System.Drawing.Point(2, 10);
            this.lbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(259, 22);
            this.lbl.TabIndex = 1;
            this.lbl.Text = "PTW to NORRITIX Data Exchange";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(553, 406);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 27);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel the process of importing ");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(454, 406);
            this.btnImport.Margin = new System.Windows.Forms.Padding(2);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(95, 27);
            this.btnImport.TabIndex = 10;
            this.btnImport.Text = "Import Project";
            this.toolTip1.SetToolTip(this.btnImport, "Import the PTW project into NORRITIX");
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(242, 406);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(95, 27);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Text = "Help";
            this.toolTip1.SetToolTip(this.btnHelp, "Launch the help for the PTW-NORRITIX Data Exchange interface");
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbl);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(9, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(0, 0);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Visible = false;
            // 
            // btnLibMapping
            // 
            this.btnLibMapping.Location = new System.Drawing.Point(348, 406);
            this.btnLibMapping.Margin = new System.Windows.Forms.Padding(2);
            this.btnLibMapping.Name = "btnLibMapping";
            this.btnLibMapping.Size = new System.Drawing.Size(95, 27);
            this.btnLibMapping.TabIndex = 13;
            this.btnLibMapping.Text = "Lib Map";
            this.toolTip1.SetToolTip(this.btnLibMapping, "Map the protective devices  between the PTW and NORRITIX libraries ");
            this.btnLibMapping.UseVisualStyleBackColor = true;
            this.btnLibMapping.Click += new System.EventHandler(this.btnLibMapping_Click);
            // 
            // frmPTWETAPDataXchange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLibMapping);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.gbInputFiles);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmPTWETAPDataXchange";
            this.Size = new System.Drawing.Size(676, 446);
            this.Tag = "0x11171";
            this.Load += new System.EventHandler(this.frmPTWETAPDataXchange_Load);
            this.gbInputFiles.ResumeLayout(false);
            this.gbInputFiles.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataBoundGrid1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
