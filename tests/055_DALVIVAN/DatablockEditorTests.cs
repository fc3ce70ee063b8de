using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALVIVAN;
using Xunit;

namespace DALVIVAN.Tests
{
    public class DatablockEditorTests
    {
        [Fact]
        public void AddedVariableIsSavedIntoItsTemplateInGridOrder()
        {
            var types = new Dictionary<uint, string> { { 1, "Bus" }, { 2, "Cable" } };
            var vars = new Dictionary<uint, Dictionary<string, KeyValuePair<string, int>>>
            {
                { 1, new Dictionary<string, KeyValuePair<string, int>> { { "KV", new KeyValuePair<string, int>("Voltage kV", 0) }, { "ANG", new KeyValuePair<string, int>("Angle deg", 0) } } },
            };
            var templates = new Dictionary<string, List<CDBlkEditorEntry>>
            {
                { "A", new List<CDBlkEditorEntry> { new CDBlkEditorEntry { gid = 1, type = 1, varName = "KV", alias = "kV", visible = true }, new CDBlkEditorEntry { gid = 2, type = 2, varName = "AMP", alias = "I", visible = true } } },
                { "B", new List<CDBlkEditorEntry>() },
            };
            CDatablockEditor editor = new CDatablockEditor(1, types, vars, templates, "A");
            try
            {
                editor.Show();
                ListBox devices = (ListBox)editor.Controls.Find("m_DeviceSelection", true)[0];
                ListBox fields = (ListBox)editor.Controls.Find("m_URLFields", true)[0];
                DataGridView grid = (DataGridView)editor.Controls.Find("m_DBlkGrid", true)[0];
                Assert.Equal("Bus", devices.SelectedItem);
                // only the selected device type's rows are shown
                Assert.Equal(new[] { "kV" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["DBlkGridColumn_Alias"].Value)).ToArray());
                Assert.Equal(new object[] { "Voltage kV", "Angle deg" }, fields.Items.Cast<object>().ToArray());

                fields.SelectedItem = "Angle deg";
                ((Button)editor.Controls.Find("m_BtnAdd", true)[0]).PerformClick();
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                // (Mono raises RowStateChanged before the row joins SelectedRows, so Up stays disabled: its handler is called)
                typeof(CDatablockEditor).GetMethod("m_BtnUp_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });

                // switching templates saves the edits under the one left
                ComboBox list = (ComboBox)editor.Controls.Find("m_DBlkList", true)[0];
                list.SelectedItem = "B";
                typeof(CDatablockEditor).GetMethod("m_DBlkList_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { list, EventArgs.Empty });
                Assert.Equal(new[] { "ANG|1|Angle deg|3", "KV|1|kV|1", "AMP|2|I|2" }, templates["A"].Select(e => e.varName + "|" + e.type + "|" + e.alias + "|" + e.gid).ToArray());
                Assert.Equal(0, grid.Rows.Count);
                Assert.Equal("B", editor.CurrentTemplate());
            }
            finally
            {
                editor.Dispose();
            }
        }

        [Fact]
        public void OnlyARealSwitchOfGlobalOrLocalMarksTheBlockModified()
        {
            var templates = new Dictionary<string, List<CDBlkEditorEntry>> { { "A", new List<CDBlkEditorEntry>() }, { "B", new List<CDBlkEditorEntry>() } };
            CDatablockEditor editor = new CDatablockEditor(1, new Dictionary<uint, string> { { 1, "Bus" } }, new Dictionary<uint, Dictionary<string, KeyValuePair<string, int>>>(), templates, "A");
            try
            {
                editor.Show();
                FieldInfo modified = typeof(CDatablockEditor).GetField("m_bModified", BindingFlags.NonPublic | BindingFlags.Instance);
                RadioButton global = (RadioButton)editor.Controls.Find("m_RadGlobal", true)[0], local = (RadioButton)editor.Controls.Find("m_RadLocal", true)[0];
                global.PerformClick();
                Assert.False((bool)modified.GetValue(editor));
                local.PerformClick();
                Assert.True((bool)modified.GetValue(editor));

                // switching templates saves and clears the flag; switching back to Global marks B
                ComboBox list = (ComboBox)editor.Controls.Find("m_DBlkList", true)[0];
                list.SelectedItem = "B";
                typeof(CDatablockEditor).GetMethod("m_DBlkList_SelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { list, EventArgs.Empty });
                local.PerformClick();
                Assert.False((bool)modified.GetValue(editor));
                global.PerformClick();
                Assert.True((bool)modified.GetValue(editor));
            }
            finally
            {
                editor.Dispose();
            }
        }
    }
}
