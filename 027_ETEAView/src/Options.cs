namespace ETEAView {
  using System;
  using System.Collections.Specialized;
  using System.Drawing;
  using System.Windows.Forms;
  using Syncfusion.Windows.Forms.Tools;

  /// <summary>
  /// Viewer options: cost and MW precision, energy units (MW or kW), currency base and the rows
  /// shown. OK hands them to EAViewer.UpdateSettings, which saves them; the grid is then rebuilt.
  /// </summary>
  public class Options : Form {
    private readonly EAViewer parent;
    internal IntegerTextBox txtCostPrecision = new IntegerTextBox { MinValue = 0, MaxValue = 5 };
    internal IntegerTextBox txtMWPrecision = new IntegerTextBox { MinValue = 0, MaxValue = 3 };
    internal RadioButton radioMW = new RadioButton { Text = "MW", AutoSize = true };
    internal RadioButton radioKW = new RadioButton { Text = "kW", AutoSize = true };
    internal DoubleTextBox txtCurrencyBase = new DoubleTextBox { MinValue = 0 };
    internal TreeViewAdv treeViewRowsList = new TreeViewAdv { InteractiveCheckBoxes = true };
    internal Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
    private Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

    public Options(EAViewer parent) {
      this.parent = parent;
      this.Text = "Options";
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.ClientSize = new Size(360, 380);
      this.AcceptButton = btnOK;
      this.CancelButton = btnCancel;
      int y = 12;
      AddRow("Cost precision:", txtCostPrecision, ref y);
      AddRow("MW precision:", txtMWPrecision, ref y);
      AddRow("Currency base:", txtCurrencyBase, ref y);
      radioMW.Location = new Point(120, y);
      radioKW.Location = new Point(200, y);
      this.Controls.Add(radioMW);
      this.Controls.Add(radioKW);
      y += 28;
      treeViewRowsList.SetBounds(12, y, 336, 380 - y - 44);
      this.Controls.Add(treeViewRowsList);
      btnOK.SetBounds(192, 380 - 36, 75, 24);
      btnCancel.SetBounds(273, 380 - 36, 75, 24);
      this.Controls.Add(btnOK);
      this.Controls.Add(btnCancel);
      btnOK.Click += new EventHandler(btnOK_Click);

      txtCostPrecision.IntegerValue = parent.CostPrecision;
      txtMWPrecision.IntegerValue = parent.MWPrecision;
      txtCurrencyBase.DoubleValue = parent.CurrencyBase;
      radioMW.Checked = parent.EnergyUnitsMW;
      radioKW.Checked = !parent.EnergyUnitsMW;
      FillRowsList(parent.EAGrid, parent.Filter);
    }

    private void AddRow(string label, Control box, ref int y) {
      this.Controls.Add(new Label { Text = label, Location = new Point(12, y + 3), AutoSize = true });
      box.SetBounds(120, y, 100, 20);
      this.Controls.Add(box);
      y += 28;
    }

    /// <summary>
    /// One node per group header row of the grid (a row without a Row tag), and under it one node
    /// per top row; a node starts checked unless its "group|entry" key is in the filter.
    /// </summary>
    private void FillRowsList(Syncfusion.Windows.Forms.Grid.GridControl grid, StringCollection filter) {
      TreeNodeAdv group = null;
      for (int rowIndex = 1; rowIndex <= grid.RowCount; rowIndex++) {
        Row row = grid.RowStyles[rowIndex].Tag as Row;
        string text = grid[rowIndex, 1].Text;
        if (null == row && !string.IsNullOrEmpty(text)) {
          group = new TreeNodeAdv(text) { ShowCheckBox = true, Expanded = true, Checked = !filter.Contains(text) };
          treeViewRowsList.Nodes.Add(group);
        }
        else if (null != row && row.IsTopRow && null != group) {
          string entry = row.Label.Substring(2);
          group.Nodes.Add(new TreeNodeAdv(entry) {
            ShowCheckBox = true,
            Checked = group.Checked && !filter.Contains(group.Text + "|" + entry)
          });
        }
      }
    }

    private void btnOK_Click(object sender, EventArgs e) {
      StringCollection filter = new StringCollection();
      UpdateFilterCollection(filter, string.Empty, treeViewRowsList.Nodes);
      parent.UpdateSettings((int)txtCostPrecision.IntegerValue, (int)txtMWPrecision.IntegerValue,
          radioMW.Checked, (float)txtCurrencyBase.DoubleValue, filter);
      parent.SetupGridRows();
    }

    /// <summary>
    /// Rebuilds a filter from check boxes: the key of a node is its parent's key, "|" and its text.
    /// A node whose leaves are all unchecked is listed by its own key only; otherwise its children
    /// are examined. A top-level call (empty prefix) clears the filter first.
    /// </summary>
    public static void UpdateFilterCollection(StringCollection filter, string prefix, TreeNodeAdvCollection nodes) {
      if (0 == prefix.Length) {
        filter.Clear();
      }
      foreach (TreeNodeAdv node in nodes) {
        string key = (0 == prefix.Length) ? node.Text : prefix + "|" + node.Text;
        if (AllUnchecked(node)) {
          filter.Add(key);
        }
        else {
          UpdateFilterCollection(filter, key, node.Nodes);
        }
      }
    }

    private static bool AllUnchecked(TreeNodeAdv node) {
      if (0 == node.Nodes.Count) {
        return !node.Checked;
      }
      foreach (TreeNodeAdv child in node.Nodes) {
        if (!AllUnchecked(child)) {
          return false;
        }
      }
      return true;
    }
  }
}
