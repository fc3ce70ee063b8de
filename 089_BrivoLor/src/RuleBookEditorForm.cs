using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BrivoLor
{
    /// <summary>
    /// What the AutoBuild and UGS rule-book editors share: one tab a rule of the set (the set's
    /// RuleList), each a grid of every setting of that rule, found by walking its public fields,
    /// properties and lists. OK writes the edited values back and stores the set as XML in the
    /// rule record's RuleData. A viewer, a checker and a browser see the values but cannot change
    /// them; DisplayChangesInRed draws the values changed here in red.
    /// </summary>
    public abstract class RuleBookEditorForm : Form
    {
        protected readonly bool m_ReadOnly;
        protected readonly AccLevel m_AccessLevel;
        protected readonly bool m_DisplayChangesInRed;
        protected readonly bool m_IsLordelinKey;
        protected readonly TabControl m_tabControl = new TabControl();
        protected readonly Button m_buttonOK = new Button();
        protected readonly Button m_buttonCancel = new Button();
        protected readonly Button m_buttonHelp = new Button();
        private LordelinRule m_Rule;

        protected RuleBookEditorForm(bool readOnly, AccLevel accessLevel, bool displayChangesInRed, bool isLordelinKey)
        {
            m_ReadOnly = readOnly || accessLevel == AccLevel.USER_CHECKER || accessLevel == AccLevel.USER_BROWSER;
            m_AccessLevel = accessLevel;
            m_DisplayChangesInRed = displayChangesInRed;
            m_IsLordelinKey = isLordelinKey;

            Size = new Size(560, 460);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            m_tabControl.Dock = DockStyle.Fill;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            m_buttonOK.Text = "OK";
            m_buttonCancel.Text = m_ReadOnly ? "Close" : "Cancel";
            m_buttonHelp.Text = "Help";
            m_buttonOK.Enabled = !m_ReadOnly;
            m_buttonOK.Location = new Point(290, 6);
            m_buttonCancel.Location = new Point(375, 6);
            m_buttonHelp.Location = new Point(460, 6);
            m_buttonCancel.DialogResult = DialogResult.Cancel;
            m_buttonOK.Click += (s, e) => { if (SaveRule()) { DialogResult = DialogResult.OK; Close(); } };
            m_buttonHelp.Click += (s, e) => OnHelp();
            buttons.Controls.AddRange(new Control[] { m_buttonOK, m_buttonCancel, m_buttonHelp });
            Controls.Add(m_tabControl);
            Controls.Add(buttons);
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;
        }

        /// <summary>
        /// The rule record being edited; setting it loads its rule set into the pages.
        /// </summary>
        public LordelinRule Rule
        {
            get { return m_Rule; }
            set
            {
                m_Rule = value;
                Text = string.Format("{0} - {1}", EditorTitle, value == null ? "" : value.Name);
                LoadPages(value == null ? null : LoadRuleList(value));
            }
        }

        /// <summary>
        /// Shows the page at the given display index, when there is one.
        /// </summary>
        public void SetTabIndexEditor(int pageDisplayIndex)
        {
            if (pageDisplayIndex >= 0 && pageDisplayIndex < m_tabControl.TabPages.Count)
                m_tabControl.SelectedIndex = pageDisplayIndex;
        }

        protected abstract string EditorTitle { get; }

        /// <summary>
        /// The rule set read from the record, as RuleList (rule name to rule object).
        /// </summary>
        protected abstract SortedList LoadRuleList(LordelinRule rule);

        /// <summary>
        /// The record's RuleData for the edited rule list.
        /// </summary>
        protected abstract string SaveRuleList(SortedList rules);

        protected abstract void OnHelp();

        internal static string Serialize(Type type, object set)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(type);
            using (StringWriter stringWriter = new StringWriter())
            {
                xmlSerializer.Serialize(stringWriter, set);
                return stringWriter.ToString();
            }
        }

        private SortedList m_Rules;

        private void LoadPages(SortedList rules)
        {
            m_Rules = rules;
            m_tabControl.TabPages.Clear();
            if (rules == null)
                return;
            foreach (DictionaryEntry entry in rules)
            {
                if (entry.Value == null)
                    continue;
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.RowHeadersVisible = false;
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                grid.Columns.Add("Setting", "Setting");
                grid.Columns.Add("Value", "Value");
                grid.Columns[0].ReadOnly = true;
                grid.Columns[1].ReadOnly = m_ReadOnly;
                AddSettings(grid, (string)entry.Key, entry.Value);
                grid.CellValueChanged += (s, e) =>
                {
                    if (m_DisplayChangesInRed && e.RowIndex >= 0)
                        grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
                };
                TabPage page = new TabPage((string)entry.Key);
                page.Controls.Add(grid);
                m_tabControl.TabPages.Add(page);
            }
        }

        /// <summary>
        /// One row a value: its path and its text, with the way to write it back in the row's Tag.
        /// </summary>
        private static void AddSettings(DataGridView grid, string path, object value)
        {
            if (value == null)
                return;
            foreach (FieldInfo field in value.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                AddSetting(grid, path + "." + field.Name, field.FieldType, field.GetValue(value), v => field.SetValue(value, v));
            foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0
                    || property.Name == "NeedsToBeVerified" || property.IsDefined(typeof(XmlIgnoreAttribute), true))
                    continue;
                AddSetting(grid, path + "." + property.Name, property.PropertyType, property.GetValue(value, null), v => property.SetValue(value, v, null));
            }
        }

        private static void AddSetting(DataGridView grid, string path, Type type, object value, Action<object> set)
        {
            if (IsLeaf(type))
            {
                int row = grid.Rows.Add(path, Convert.ToString(value));
                grid.Rows[row].Tag = new Setter(type, set);
            }
            else if (value is IList)
            {
                IList list = (IList)value;
                for (int i = 0; i < list.Count; i++)
                {
                    int index = i;
                    object item = list[i];
                    if (item != null && IsLeaf(item.GetType()))
                        AddSetting(grid, string.Format("{0}[{1}]", path, i), item.GetType(), item, v => list[index] = v);
                    else
                        AddSettings(grid, string.Format("{0}[{1}]", path, i), item);
                }
            }
            else if (value != null && !type.IsArray)
                AddSettings(grid, path, value);
        }

        private static bool IsLeaf(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal);
        }

        private sealed class Setter
        {
            public readonly Type Type;
            public readonly Action<object> Set;
            public Setter(Type type, Action<object> set) { Type = type; Set = set; }
        }

        /// <summary>
        /// Writes every grid value back into the rule objects and stores the set in the record.
        /// A value that does not convert to its type leaves the editor open on that cell.
        /// </summary>
        protected bool SaveRule()
        {
            if (m_ReadOnly || m_Rule == null || m_Rules == null)
                return false;
            foreach (TabPage page in m_tabControl.TabPages)
            {
                DataGridView grid = (DataGridView)page.Controls[0];
                grid.EndEdit();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    Setter setter = (Setter)row.Tag;
                    string text = Convert.ToString(row.Cells[1].Value);
                    try
                    {
                        object value = setter.Type.IsEnum ? Enum.Parse(setter.Type, text, true)
                            : Convert.ChangeType(text, setter.Type, System.Globalization.CultureInfo.CurrentCulture);
                        setter.Set(value);
                    }
                    catch (Exception ex)
                    {
                        if (!(ex is FormatException || ex is ArgumentException || ex is OverflowException || ex is InvalidCastException))
                            throw;
                        m_tabControl.SelectedTab = page;
                        grid.CurrentCell = row.Cells[1];
                        return false;
                    }
                }
            }
            m_Rule.RuleData = SaveRuleList(m_Rules);
            return true;
        }
    }
}
