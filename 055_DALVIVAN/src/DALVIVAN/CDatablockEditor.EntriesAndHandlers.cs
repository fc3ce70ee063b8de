using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DALVIVAN
{
    /// <summary>One line of a datablock template: the variable shown and how its alias, value, unit and text are drawn.</summary>
    public class CDBlkEditorEntry
    {
        public uint gid;
        public byte urlType;
        public short type;
        public string varName = string.Empty;
        public string mode = string.Empty;
        public bool visible;
        public bool append;
        public string name = string.Empty;
        public string alias = string.Empty;
        public short unitCat;
        public string unit = string.Empty;
        public string text = string.Empty;
        public byte aliasAlign;
        public string aliasFontName = string.Empty;
        public bool aliasBold;
        public bool aliasItalic;
        public bool aliasUnderline;
        public byte valueAlign;
        public string valueFontName = string.Empty;
        public bool valueBold;
        public bool valueItalic;
        public bool valueUnderline;
        public byte unitAlign;
        public string unitFontName = string.Empty;
        public bool unitBold;
        public bool unitItalic;
        public bool unitUnderline;
        public byte textAlign;
        public string textFontName = string.Empty;
        public bool textBold;
        public bool textItalic;
        public bool textUnderline;
    }

    /// <summary>A device filter entry (the editor only keeps these in its maps).</summary>
    public class CDBlkFilterEntry
    {
    }

    /// <summary>A study of the study list; checked when its branch is shown.</summary>
    public class CDBlkTOCEntry
    {
        public string Name;
        public bool @checked;
    }

    /// <summary>
    /// The constructor, the handlers the designer code wires and the helpers the handlers call
    /// that were missing. The host hands in the device types, their variables and the templates;
    /// the templates are saved back into the same dictionary.
    /// </summary>
    public partial class CDatablockEditor
    {
        private Dictionary<string, List<CDBlkEditorEntry>> m_Templates;

        public CDatablockEditor(int studyMode, Dictionary<uint, string> dblkTypes, Dictionary<uint, Dictionary<string, KeyValuePair<string, int>>> gridVars,
            Dictionary<string, List<CDBlkEditorEntry>> templates, string currentTemplate)
        {
            m_ScaleFactor = new SizeF(1f, 1f);
            m_bShowAC = true;
            m_bGlobal = true;
            m_nStudyMode = studyMode;
            m_DBlkTypeMap = dblkTypes;
            m_GridVarMap = gridVars;
            m_Templates = templates;
            m_sCurrentTemplate = currentTemplate;
            m_IdTypeMap = new Dictionary<string, string>();
            m_VarNameMap = new Dictionary<string, KeyValuePair<string, int>>();
            m_FilterEntryMap = new Dictionary<string, CDBlkFilterEntry>();
            m_AliasFilterMap = new Dictionary<string, bool>();
            m_TocEntries = new List<CDBlkTOCEntry>();
            m_ExportTable = new Dictionary<uint, Dictionary<string, KeyValuePair<string, int>>>();
            m_LocalAliasMap = new Dictionary<uint, Dictionary<string, KeyValuePair<string, int>>>();
            m_DBlkFilterMap = new Dictionary<uint, Dictionary<string, CDBlkFilterEntry>>();
            m_VisibleMap = new Dictionary<uint, Dictionary<string, bool>>();
            InitializeComponent();
            // Mono drops a data member that is set before its table is added to the data set.
            bindingSource1.DataMember = dBlkDT.TableName;
        }

        private void CDatablockEditor_Load(object sender, EventArgs e)
        {
            m_bLoading = true;
            m_DBlkList.Items.Clear();
            m_DBlkList.Items.AddRange(m_Templates.Keys.ToArray());
            if (m_sCurrentTemplate == null || !m_Templates.ContainsKey(m_sCurrentTemplate))
            {
                m_sCurrentTemplate = m_Templates.Keys.FirstOrDefault();
            }
            m_DBlkList.SelectedItem = m_sCurrentTemplate;
            SetRelatedEnabled();
            ClickDeviceTypeRadioBtn(false);
            m_bLoading = false;
            InitSelectedDatablockType(-1);
            if (m_sCurrentTemplate != null)
            {
                SetActiveDatablockType(m_sCurrentTemplate);
            }
            ClickURLTypeComboBox(false);
            RefreshStudyView();
        }

        /// <summary>Lists the device types (keeping the one selected) and shows the selected type's rows.</summary>
        private void SetActiveDatablockType(int datablockType, int nFlags)
        {
            object selected = m_DeviceSelection.SelectedItem;
            m_bLoading = true;
            m_DeviceSelection.Items.Clear();
            m_DeviceSelection.Items.AddRange(m_DBlkTypeMap.Values.ToArray());
            m_DeviceSelection.SelectedItem = selected;
            if (m_DeviceSelection.SelectedIndex < 0 && m_DeviceSelection.Items.Count > 0)
            {
                m_DeviceSelection.SelectedIndex = 0;
            }
            m_bLoading = false;
            ClickURLTypeComboBox(true);
        }

        /// <summary>Loads the template's entries into the table behind the grid.</summary>
        private void SetActiveDatablockType(string sTemplate)
        {
            m_bLoading = true;
            dBlkDT.Rows.Clear();
            List<CDBlkEditorEntry> entries;
            if (sTemplate != null && m_Templates.TryGetValue(sTemplate, out entries))
            {
                foreach (CDBlkEditorEntry entry in entries)
                {
                    CDBlkEditorEntry pEntry = entry;
                    DataRow pRow = dBlkDT.NewRow();
                    LoadRow2Entry(ref pEntry, ref pRow);
                    dBlkDT.Rows.Add(pRow);
                }
            }
            dBlkDT.AcceptChanges();
            m_bModified = false;
            m_bLoading = false;
        }

        /// <summary>A change of the device filter keeps the edits of the current template before the list is rebuilt.</summary>
        private void ReloadDBlksByConds(int nIndex)
        {
            if (m_bModified)
            {
                SaveCurrentDatablock(m_sCurrentTemplate);
                m_bModified = false;
            }
        }

        /// <summary>
        /// Lists the variables of the selected device type and shows only that type's rows whose
        /// alias is not filtered out.
        /// </summary>
        private void ClickURLTypeComboBox(bool bFromDevice)
        {
            uint type = GetSelectedDBlkType();
            Dictionary<string, KeyValuePair<string, int>> vars;
            if (!m_GridVarMap.TryGetValue(type, out vars))
            {
                vars = new Dictionary<string, KeyValuePair<string, int>>();
            }
            m_VarNameMap = vars;
            m_URLFields.Items.Clear();
            m_URLFields.Items.AddRange(vars.Values.Select(v => (object)v.Key).ToArray());
            string filter = "DBlkTblColumn_Type = " + (short)type;
            foreach (KeyValuePair<string, bool> alias in m_AliasFilterMap)
            {
                if (!alias.Value)
                {
                    filter += " AND ISNULL(DBlkTblColumn_Alias, '') <> '" + alias.Key.Replace("'", "''") + "'";
                }
            }
            bindingSource1.Filter = filter;
            RefreshOrderButtons();
        }

        private void RefreshStudyView()
        {
            bool bLoading = m_bLoading;
            m_bLoading = true;
            m_StudyList.Items.Clear();
            foreach (CDBlkTOCEntry entry in m_TocEntries)
            {
                m_StudyList.Items.Add(entry.Name, entry.@checked);
            }
            m_bLoading = bLoading;
        }

        // The study list's checked flag is all a branch has here: the study results behind it are the native host's.
        private void FilterStudyBranch(string sName)
        {
        }

        private void RefreshOrderButtons()
        {
            EnabledRowEditBtn();
            EnabledOrderEditBtn();
        }

        /// <summary>Writes the table's rows, in their order, back as the template's entries.</summary>
        private void SaveCurrentDatablock(string sTemplate)
        {
            if (sTemplate == null)
            {
                return;
            }
            List<CDBlkEditorEntry> entries = new List<CDBlkEditorEntry>();
            foreach (DataRow r in dBlkDT.Rows)
            {
                if (r.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                entries.Add(new CDBlkEditorEntry
                {
                    gid = Convert.ToUInt32(r[0]), urlType = Convert.ToByte(r[1]), type = Convert.ToInt16(r[2]), varName = r[3] as string, mode = r[4] as string,
                    visible = r[5] is bool && (bool)r[5], append = r[6] is bool && (bool)r[6], name = r[7] as string, alias = r[8] as string,
                    unitCat = r[9] is DBNull ? (short)0 : Convert.ToInt16(r[9]), unit = r[10] as string, text = r[11] as string,
                    aliasAlign = Convert.ToByte(r[12]), aliasFontName = r[13] as string, aliasBold = (bool)r[14], aliasItalic = (bool)r[15], aliasUnderline = (bool)r[16],
                    valueAlign = Convert.ToByte(r[17]), valueFontName = r[18] as string, valueBold = (bool)r[19], valueItalic = (bool)r[20], valueUnderline = (bool)r[21],
                    unitAlign = Convert.ToByte(r[22]), unitFontName = r[23] as string, unitBold = (bool)r[24], unitItalic = (bool)r[25], unitUnderline = (bool)r[26],
                    textAlign = Convert.ToByte(r[27]), textFontName = r[28] as string, textBold = (bool)r[29], textItalic = (bool)r[30], textUnderline = (bool)r[31],
                });
            }
            m_Templates[sTemplate] = entries;
        }

        /// <summary>
        /// Draws the visible rows of the selected device type as the datablock shows them: alias,
        /// value, unit and text of a row on one line, tab-aligned in columns unless compressed, in
        /// each part's font style; an appended row continues the line above.
        /// </summary>
        private void DrawCurPreview(Rectangle pRect, Graphics g)
        {
            g.Clear(Color.White);
            DataRowView[] rows = bindingSource1.Cast<DataRowView>().Where(v => v.Row[5] is bool && (bool)v.Row[5]).ToArray();
            List<List<KeyValuePair<string, Font>>> lines = new List<List<KeyValuePair<string, Font>>>();
            foreach (DataRowView v in rows)
            {
                if (!(v.Row[6] is bool && (bool)v.Row[6]) || lines.Count == 0)
                {
                    lines.Add(new List<KeyValuePair<string, Font>>());
                }
                List<KeyValuePair<string, Font>> line = lines[lines.Count - 1];
                for (int part = 0; part < 4; part++)
                {
                    int c = 12 + part * 5;
                    string s = part == 1 ? Convert.ToString(v.Row[32]) : Convert.ToString(v.Row[part == 0 ? 8 : part == 2 ? 10 : 11]);
                    if (string.IsNullOrEmpty(s))
                    {
                        continue;
                    }
                    FontStyle style = ((bool)v.Row[c + 2] ? FontStyle.Bold : 0) | ((bool)v.Row[c + 3] ? FontStyle.Italic : 0) | ((bool)v.Row[c + 4] ? FontStyle.Underline : 0);
                    line.Add(new KeyValuePair<string, Font>(s, new Font(Font, style)));
                }
            }
            float y = 2;
            float tab = 0;
            foreach (List<KeyValuePair<string, Font>> line in lines)
            {
                foreach (KeyValuePair<string, Font> part in line)
                {
                    tab = Math.Max(tab, g.MeasureString(part.Key, part.Value).Width);
                }
            }
            float bottom = y;
            foreach (List<KeyValuePair<string, Font>> line in lines)
            {
                float x = 2;
                float h = Font.Height;
                foreach (KeyValuePair<string, Font> part in line)
                {
                    g.DrawString(part.Key, part.Value, Brushes.Black, x, y);
                    SizeF size = g.MeasureString(part.Key, part.Value);
                    x += m_bCompress ? size.Width : tab;
                    h = Math.Max(h, size.Height);
                    part.Value.Dispose();
                }
                y += h;
            }
            if (m_ChkShowBorder.Checked && lines.Count > 0)
            {
                g.DrawRectangle(Pens.Black, 0, 0, pRect.Width - 1, y + 2);
            }
        }

        /// <summary>A new template starts empty under the next free numbered name and becomes current.</summary>
        private void m_BtnNew_Click(object sender, EventArgs e)
        {
            AddTemplate("Datablock", new List<CDBlkEditorEntry>());
        }

        /// <summary>A copy of the current template, edits included, becomes current.</summary>
        private void m_BtnCopy_Click(object sender, EventArgs e)
        {
            if (m_sCurrentTemplate != null)
            {
                SaveCurrentDatablock(m_sCurrentTemplate);
                AddTemplate(m_sCurrentTemplate, new List<CDBlkEditorEntry>(m_Templates[m_sCurrentTemplate]));
            }
        }

        private void AddTemplate(string sBase, List<CDBlkEditorEntry> entries)
        {
            if (m_bModified)
            {
                SaveCurrentDatablock(m_sCurrentTemplate);
            }
            int n = 1;
            while (m_Templates.ContainsKey(sBase + " " + n))
            {
                n++;
            }
            string sName = sBase + " " + n;
            m_Templates[sName] = entries;
            m_DBlkList.Items.Add(sName);
            m_DBlkList.SelectedItem = sName;
            m_sCurrentTemplate = sName;
            SetActiveDatablockType(sName);
            ClickURLTypeComboBox(false);
            m_PreviewBox.Invalidate();
        }

        /// <summary>The current template is deleted unless it is the last one; the first left becomes current.</summary>
        private void m_BtnDelete_Click(object sender, EventArgs e)
        {
            if (m_sCurrentTemplate != null && m_Templates.Count > 1)
            {
                m_Templates.Remove(m_sCurrentTemplate);
                m_DBlkList.Items.Remove(m_sCurrentTemplate);
                m_sCurrentTemplate = m_Templates.Keys.First();
                m_DBlkList.SelectedItem = m_sCurrentTemplate;
                SetActiveDatablockType(m_sCurrentTemplate);
                ClickURLTypeComboBox(false);
                m_PreviewBox.Invalidate();
            }
        }

        // The help document is the native host's.
        private void m_BtnHelp_Click(object sender, EventArgs e)
        {
        }

        private void m_URLType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ClickURLTypeComboBox(false);
        }

        /// <summary>Each selected variable becomes a visible row of the selected device type, its display name as name and alias.</summary>
        private void m_BtnAdd_Click(object sender, EventArgs e)
        {
            uint type = GetSelectedDBlkType();
            uint gid = dBlkDT.Rows.Cast<DataRow>().Select(r => Convert.ToUInt32(r[0])).DefaultIfEmpty(0u).Max();
            foreach (object item in m_URLFields.SelectedItems)
            {
                int nKeyFlag = -1;
                string display = item.ToString();
                CDBlkEditorEntry pEntry = new CDBlkEditorEntry { gid = ++gid, type = (short)type, varName = GetVarName(display, ref nKeyFlag), visible = true, name = display, alias = display };
                DataRow pRow = dBlkDT.NewRow();
                LoadRow2Entry(ref pEntry, ref pRow);
                dBlkDT.Rows.Add(pRow);
            }
            m_bModified = true;
            RefreshOrderButtons();
            m_PreviewBox.Invalidate();
        }

        private void m_BtnRemove_Click(object sender, EventArgs e)
        {
            foreach (DataRow r in m_DBlkGrid.SelectedRows.Cast<DataGridViewRow>().Select(v => ((DataRowView)v.DataBoundItem).Row).ToArray())
            {
                dBlkDT.Rows.Remove(r);
            }
            m_bModified = true;
            RefreshOrderButtons();
            m_PreviewBox.Invalidate();
        }

        /// <summary>Keeps the aliases of the selected device type's rows, by variable, as its local aliases.</summary>
        private void m_BtnSaveAlias_Click(object sender, EventArgs e)
        {
            Dictionary<string, KeyValuePair<string, int>> aliases = new Dictionary<string, KeyValuePair<string, int>>();
            foreach (DataRowView v in bindingSource1)
            {
                aliases[Convert.ToString(v.Row[3])] = new KeyValuePair<string, int>(Convert.ToString(v.Row[8]), 0);
            }
            m_LocalAliasMap[GetSelectedDBlkType()] = aliases;
        }

        /// <summary>Gives the selected device type's rows the local aliases kept for their variables.</summary>
        private void m_BtnLoadAlias_Click(object sender, EventArgs e)
        {
            Dictionary<string, KeyValuePair<string, int>> aliases;
            if (m_LocalAliasMap.TryGetValue(GetSelectedDBlkType(), out aliases))
            {
                foreach (DataRowView v in bindingSource1.Cast<DataRowView>().ToArray())
                {
                    KeyValuePair<string, int> alias;
                    if (aliases.TryGetValue(Convert.ToString(v.Row[3]), out alias))
                    {
                        v.Row[8] = alias.Key;
                    }
                }
                m_bModified = true;
                m_PreviewBox.Invalidate();
            }
        }
    }
}
