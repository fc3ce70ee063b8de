namespace IxteTia
{
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using QuadeVex;

  /// <summary>
  /// PageResult
  /// </summary>
  public partial class PageResult : UserControl
  {
    private IThemeHandler m_themeHandler = null;

    /// <summary>
    /// The current result parameter.
    /// </summary>
    private ResultParameter CurrentResultParameter = new ResultParameter();

    /// <summary>
    /// The _save current result parameter.
    /// </summary>
    private bool bSaveCurrentResultParameter = true;

    /// <summary>
    /// Initializes a new instance of the <see cref="PageResult"/> class.
    /// </summary>
    public PageResult()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Initializes the specified Theme for Handler.
    /// </summary>
    /// <param name="themeHandler">
    /// Theme Handler
    /// </param>
    internal void Initialize(IThemeHandler themeHandler)
    {
      this.m_themeHandler = themeHandler;

      ResultParameter CurrentResultParameter = this.CurrentResultParameter;

      this.ResultParameterListBox.Items.Clear();

      //// Insert all the result parameters
      ArrayList ResultParameters = CurrentResultParameter.ParameterNames();
      foreach (Object p in ResultParameters)
      {
        this.ResultParameterListBox.Items.Add(p);
      }

      // Selecting an index raises SelectedIndexChanged with saving enabled. On the first call the
      // grid has no rows, so the save does nothing.
      this.ResultParameterListBox.SelectedIndex = (int)CurrentResultParameter.ShowResultParameter;
    }

    /// <summary>
    /// Parents the size changed.
    /// </summary>
    /// <param name="tabPageResult">Tab page result.</param>
    internal void ParentSizeChanged(TabPage tabPageResult)
    {
      // Centers the group box horizontally and keeps its Y. For example, a tab 800 wide and a box
      // 537 wide give x = 400 - 268 = 132.
      int shiftRight = tabPageResult.Size.Width / 2;

      GroupBox GBR = this.groupBoxResult;
      int GBR_width = GBR.Width;
      int GBR_y = GBR.Location.Y;

      GBR.Location = new Point(shiftRight - GBR_width / 2, GBR_y);
    }

    /// <summary>
    /// Updates the read only.
    /// </summary>
    public void UpdateReadOnly()
    {
      bool bReadOnly = false;
      // A null handler leaves the page editable.
      if (this.m_themeHandler != null)
      {
        if (this.m_themeHandler.IsThemeReadOnly())
        {
          bReadOnly = true;
        }
      }

      this.dataGridViewResultPrecision.ReadOnly = bReadOnly;
      this.HideZeroValuesCheckBox.Enabled = !bReadOnly;
      this.SuppressLaggingZerosCheckBox.Enabled = !bReadOnly;

      // This option is hidden while the default theme itself is selected.
      this.UseNORRITIXDeafultSettingsCheckBox.Visible = (MyGlobal.ThemeSelected != "NORRITIX (Default)");
    }

    /// <summary>
    /// Suppresses the lagging zeros check box_ enter.
    /// </summary>
    /// <param name="sender">Source object.</param>
    /// <param name="e">Event argument.</param>
    private void SuppressLaggingZerosCheckBox_Enter(object sender, EventArgs e)
    {
      // These handlers use m_themeHandler without a null check, so Initialize must run before the
      // user can interact with the page.
      this.m_themeHandler.HandleDefaultTheme();
    }

    /// <summary>
    /// Hides the zero values check box_ enter.
    /// </summary>
    /// <param name="sender">Source object.</param>
    /// <param name="e">Event argument.</param>
    private void HideZeroValuesCheckBox_Enter(object sender, EventArgs e)
    {
      this.m_themeHandler.HandleDefaultTheme();
    }

    /// <summary>
    /// Data_set_ result precision_ cell value changed.
    /// </summary>
    /// <param name="sender">Source object.</param>
    /// <param name="e">Event argument.</param>
    private void dataGridViewResultPrecision_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      this.m_themeHandler.HandleDefaultTheme();
    }

    /// <summary>
    /// Results the parameter list box_ selected index changed.
    /// </summary>
    /// <param name="sender">Source object.</param>
    /// <param name="e">Event argument.</param>
    private void ResultParameterListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Get new selection
      ListBox thisListBox = (ListBox)sender;

      // Clearing the items raises this event with index -1, and the guard skips that case.
      if (thisListBox.SelectedIndex >= 0 && thisListBox.SelectedIndex < thisListBox.Items.Count)
      {
        // save current precision
        if (this.bSaveCurrentResultParameter)
        {
          this.SaveCurrentPrecisionResult();
        }

        // Update
        this.bSaveCurrentResultParameter = false;
        this.CurrentResultParameter.ShowResultParameter = (ResultParameter.Names)thisListBox.SelectedIndex;

        // init unit list
        string[] unitNames = this.CurrentResultParameter.NameUnits();
        this.UnitListBox.Items.Clear();
        foreach (string name in unitNames)
        {
          this.UnitListBox.Items.Add(name);
        }

        this.UnitListBox.SelectedIndex = this.CurrentResultParameter.Unit;
        this.bSaveCurrentResultParameter = true;
      }
    }

    /// <summary>
    /// Unit list box_ selected index changed.
    /// </summary>
    /// <param name="sender">Source object.</param>
    /// <param name="e">Event argument.</param>
    private void UnitListBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      {
        // Select another unit
        ListBox thisListBox = (ListBox)sender;

        if (thisListBox.SelectedIndex >= 0 && thisListBox.SelectedIndex < thisListBox.Items.Count)
        {
          // save current precision
          if (this.bSaveCurrentResultParameter)
          {
            this.SaveCurrentPrecisionResult();
            this.m_themeHandler.HandleDefaultTheme();
          }
          else
          {
            this.bSaveCurrentResultParameter = true;
          }

          // Update
          this.CurrentResultParameter.Unit = thisListBox.SelectedIndex;

          this.CreateResultPrecision();
        }
      }
    }

    /// <summary>
    /// Creates the result precision.
    /// </summary>
    private void CreateResultPrecision()
    {
      ResultPrecision precisionResult = this.CurrentResultParameter.PrecisionResult;

      // create the precision number
      int numberOfPrecison = this.dataGridViewResultPrecision.Rows.Count;

      // Columns are built only on the first call, when the grid is empty. Later calls only rewrite
      // the Digits cells of the existing six rows.
      if (numberOfPrecison <= 0)
      {
        this.dataGridViewResultPrecision.AllowUserToAddRows = false;
        this.dataGridViewResultPrecision.AllowUserToDeleteRows = false;
        this.dataGridViewResultPrecision.RowHeadersWidth = 40;

        //// ID Column 
        DataGridViewTextBoxColumn ID_Col = new DataGridViewTextBoxColumn();
        ID_Col.HeaderText = "#";
        ID_Col.ReadOnly = true;
        ID_Col.Name = "ID";
        ID_Col.Width = 40;
        ID_Col.ReadOnly = true;

        //// disable columns sorting
        ID_Col.SortMode = DataGridViewColumnSortMode.NotSortable;

        //// Align center
        ID_Col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        // The order of the added columns sets their indexes. Digits must stay at index 2, because
        // the load, save and key filter all address it by that number.
        this.dataGridViewResultPrecision.Columns.Add(ID_Col);

        //// Range Column
        DataGridViewTextBoxColumn Range_Col = new DataGridViewTextBoxColumn();
        Range_Col.HeaderText = "Range (<)";
        Range_Col.Width = 160;
        Range_Col.ReadOnly = true;
        Range_Col.Name = "Range";
        Range_Col.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.dataGridViewResultPrecision.Columns.Add(Range_Col);

        //// Digits_col .
        DataGridViewTextBoxColumn DigitsCol = new DataGridViewTextBoxColumn();
        DigitsCol.HeaderText = "Digits";
        DigitsCol.Width = 40;
        DigitsCol.Name = "Digits";
        // One character, together with the key filter, limits each range to 0 through 9 digits.
        DigitsCol.MaxInputLength = 1;
        DigitsCol.SortMode = DataGridViewColumnSortMode.NotSortable;

        //// Align center
        DigitsCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.dataGridViewResultPrecision.Columns.Add(DigitsCol);

        //// Gives capability to edit the result precision
        this.dataGridViewResultPrecision.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridViewResultPrecision_EditingControlShowing);

        //// Setup the result precision table
        //// Step1 - Range 1
        this.dataGridViewResultPrecision.Rows.Add(
            new object[] { "1", 
                           "100", 
                           precisionResult.Range1 });

        //// Step2- Range 2
        this.dataGridViewResultPrecision.Rows.Add(
            new object[] { "2", 
                           "1000",
                           precisionResult.Range2 });

        //// Step3 - Range 3
        this.dataGridViewResultPrecision.Rows.Add(
            new object[] { "3", 
                           "10000",
                           precisionResult.Range3 });
        //// Step4 - Range 4
        this.dataGridViewResultPrecision.Rows.Add(
            new object[] { "4", 
                           "100,000",
                           precisionResult.Range4 });

        //// Step5 - Range 5
        this.dataGridViewResultPrecision.Rows.Add(
            new object[] { "5", 
                           "1,000,000", 
                           precisionResult.Range5 });

        //// Step6 - Range 6
        this.dataGridViewResultPrecision.Rows.Add(
            new object[] { "6", 
                           "> 1,000,000", 
                           precisionResult.Range6 });

        this.HideZeroValuesCheckBox.Checked = precisionResult.HideZeroValues;
        this.SuppressLaggingZerosCheckBox.Checked = precisionResult.SuppressLaggingZeros;
      }
      else
      {
        // update the value
        int[] rangeValues = new int[]
        { 
          precisionResult.Range1, 
          precisionResult.Range2, 
          precisionResult.Range3, 
          precisionResult.Range4, 
          precisionResult.Range5, 
          precisionResult.Range6 
        };

        int i = 0;
        foreach (DataGridViewRow r in this.dataGridViewResultPrecision.Rows)
        {
          // Setting a cell value raises CellValueChanged, so refreshing the grid also calls
          // HandleDefaultTheme.
          r.Cells[2].Value = rangeValues[i++].ToString();
          if (i == 6)
          {
            break;
          }
        }

        this.HideZeroValuesCheckBox.Checked = precisionResult.HideZeroValues;
        this.SuppressLaggingZerosCheckBox.Checked = precisionResult.SuppressLaggingZeros;
      }
    }

    /// <summary>
    /// Digits_ key press event.
    /// </summary>
    /// <param name="sender">Source object.</param>
    /// <param name="e">Event arg.</param>
    private void Digits_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only digits and backspace (8) pass. Every other key is swallowed.
      if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
      {
        e.Handled = true;
      }
    }

    /// <summary>
    /// Data_set_ result precision_ editing control showing.
    /// </summary>
    /// <param name="sender">Source object.</param>
    /// <param name="e">Event argument.</param>
    private void dataGridViewResultPrecision_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      DataGridView dataGridView = (DataGridView)sender;

      //// Get the current column
      if (dataGridView.CurrentCell.ColumnIndex == 2)
      {
        //// Digits column
        if (e.Control is TextBox)
        {
          TextBox Range_tb = e.Control as TextBox;
          // Only the Digits column is editable. The ID and Range columns are read-only.
          Range_tb.KeyPress += new KeyPressEventHandler(this.Digits_KeyPress);
        }
      }
    }

    /// <summary>
    /// Button RESULT - Apply.
    /// </summary>
    /// <param name="sender">Source object.</param>
    /// <param name="e">Event argument.</param>
    private void buttonResultApply_Click(object sender, EventArgs e)
    {
      // The grid is saved before the theme is applied so that the current edits are included.
      this.SaveCurrentPrecisionResult();
      this.m_themeHandler.ApplyTheme();
    }

    /// <summary>
    /// Saves the current precision result.
    /// </summary>
    private void SaveCurrentPrecisionResult()
    {
      int numberPrecisions = this.dataGridViewResultPrecision.Rows.Count;
      // With no rows there is nothing to read, and the stored precision is left unchanged.
      if (numberPrecisions > 0)
      {
        ResultPrecision precisionResult = this.CurrentResultParameter.PrecisionResult;

        //// update the value
        int[] rangeValues = new int[]
        { 
          0, 
          0, 
          0, 
          0, 
          0, 
          0
        };

        try
        {
          int i = 0;
          foreach (DataGridViewRow r in this.dataGridViewResultPrecision.Rows)
          {
            try
            {
              // A cell that is empty or not a number leaves 0 for its range, so "7" is stored as 7
              // and "" is stored as 0.
              rangeValues[i++] = Convert.ToInt32(r.Cells[2].Value.ToString());
            }
            catch
            {
            }

            // Only the first six rows map to Range1 through Range6.
            if (i == 6)
            {
              break;
            }
          }
        }
        catch
        {
        }

        precisionResult.Range1 = rangeValues[0];
        precisionResult.Range2 = rangeValues[1];
        precisionResult.Range3 = rangeValues[2];
        precisionResult.Range4 = rangeValues[3];
        precisionResult.Range5 = rangeValues[4];
        precisionResult.Range6 = rangeValues[5];
        precisionResult.HideZeroValues = this.HideZeroValuesCheckBox.Checked;
        precisionResult.SuppressLaggingZeros = this.SuppressLaggingZerosCheckBox.Checked;

        // The local is written back through the property so the stored value is updated whichever
        // way the getter returns it.
        this.CurrentResultParameter.PrecisionResult = precisionResult;
      }
    }

    /// <summary>
    /// Load Result Parameter.
    /// </summary>
    /// <param name="resultParameter">Result Parameter</param>
    internal void LoadResultParameter(ResultParameter resultParameter)
    {
      this.CurrentResultParameter = resultParameter;
      ResultParameter CurrentResultParameter = this.CurrentResultParameter;

      this.ResultParameterListBox.Items.Clear();

      //// Insert all the result parameters
      ArrayList resultParameters = CurrentResultParameter.ParameterNames();
      foreach (Object p in resultParameters)
      {
        this.ResultParameterListBox.Items.Add(p);
      }

      //// init the current result parameter
      this.bSaveCurrentResultParameter = false;
      this.ResultParameterListBox.SelectedIndex = (int)CurrentResultParameter.ShowResultParameter;

      this.UseNORRITIXDeafultSettingsCheckBox.Checked = CurrentResultParameter.UseNORRITIXDefaultSettings;
    }

    /// <summary>
    /// Get Original Result Parameter.
    /// </summary>
    /// <returns>
    /// The <see cref="ResultParameter"/>.
    /// </returns>
    internal ResultParameter GetResultParameter()
    {
      // Any pending grid edits are saved first so the returned parameter includes them.
      this.SaveCurrentPrecisionResult();
      this.CurrentResultParameter.UseNORRITIXDefaultSettings = this.UseNORRITIXDeafultSettingsCheckBox.Checked;
      return this.CurrentResultParameter;
    }
  }
}
