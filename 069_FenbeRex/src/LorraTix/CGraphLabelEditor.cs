/*
 * A dialog form for editing multi-line label text that can hold brace-wrapped tags picked from a
 * sorted list. Callers first supply a graph or callbacks, then the element properties that fill
 * the tag list and the starting lines, and read the edited lines back afterwards. Inserting wraps
 * the chosen list item in braces and puts it in place of the current text selection. Mouse and key
 * handlers check whether the caret or a selection edge lies inside a {...} tag and, if so, widen
 * the selection to cover the whole tag. Each control's focus changes are passed to the host's
 * status text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FenbeRex;

namespace LorraTix
{
  public class CGraphLabelEditor : Form
  {
    protected CTCCGraph m_Graph;
    /// <summary>
    /// Set by both SetGraph and SetCallbacks, so whichever ran last wins; the focus handlers skip
    /// status updates while it is null.
    /// </summary>
    protected IAppHost m_StaticCallbacks;
    internal AccessController callbackBridge;
    protected CGraphElementProperties m_Properties;
    private ListBox listBoxMetaTags;
    private Button buttonInsert;
    private TextBox textBoxLabel;
    private Label label1;
    private Button buttonOK;
    private Button buttonCancel;
    private Label label34;
    private Container components;
    public CGraphLabelEditor()
    {
      InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Almost every property is read from the form's resource set under "name.Property" keys;
    /// unboxing a missing key's null result into a value type such as int would throw.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager manager = new System.Resources.ResourceManager(typeof(CGraphLabelEditor));
      listBoxMetaTags = new ListBox();
      buttonInsert = new Button();
      textBoxLabel = new TextBox();
      label1 = new Label();
      buttonOK = new Button();
      buttonCancel = new Button();
      label34 = new Label();
      SuspendLayout();

      listBoxMetaTags.AccessibleDescription = manager.GetString("listBoxMetaTags.AccessibleDescription");
      listBoxMetaTags.AccessibleName = manager.GetString("listBoxMetaTags.AccessibleName");
      listBoxMetaTags.Anchor = (AnchorStyles)(manager.GetObject("listBoxMetaTags.Anchor"));
      listBoxMetaTags.BackgroundImage = (Image)(manager.GetObject("listBoxMetaTags.BackgroundImage"));
      listBoxMetaTags.ColumnWidth = (int)(manager.GetObject("listBoxMetaTags.ColumnWidth"));
      listBoxMetaTags.Dock = (DockStyle)(manager.GetObject("listBoxMetaTags.Dock"));
      listBoxMetaTags.Enabled = (bool)(manager.GetObject("listBoxMetaTags.Enabled"));
      listBoxMetaTags.Font = (Font)(manager.GetObject("listBoxMetaTags.Font"));
      listBoxMetaTags.HorizontalExtent = (int)(manager.GetObject("listBoxMetaTags.HorizontalExtent"));
      listBoxMetaTags.HorizontalScrollbar = (bool)(manager.GetObject("listBoxMetaTags.HorizontalScrollbar"));
      listBoxMetaTags.ImeMode = (ImeMode)(manager.GetObject("listBoxMetaTags.ImeMode"));
      listBoxMetaTags.IntegralHeight = (bool)(manager.GetObject("listBoxMetaTags.IntegralHeight"));
      listBoxMetaTags.ItemHeight = (int)(manager.GetObject("listBoxMetaTags.ItemHeight"));
      listBoxMetaTags.Location = (Point)(manager.GetObject("listBoxMetaTags.Location"));
      listBoxMetaTags.Name = "listBoxMetaTags";
      listBoxMetaTags.RightToLeft = (RightToLeft)(manager.GetObject("listBoxMetaTags.RightToLeft"));
      listBoxMetaTags.ScrollAlwaysVisible = (bool)(manager.GetObject("listBoxMetaTags.ScrollAlwaysVisible"));
      listBoxMetaTags.Size = (Size)(manager.GetObject("listBoxMetaTags.Size"));
      listBoxMetaTags.Sorted = true;
      listBoxMetaTags.TabIndex = (int)(manager.GetObject("listBoxMetaTags.TabIndex"));
      listBoxMetaTags.Visible = (bool)(manager.GetObject("listBoxMetaTags.Visible"));
      listBoxMetaTags.DoubleClick += new System.EventHandler(this.listBoxMetaTags_DoubleClick_1);
      listBoxMetaTags.Leave += new System.EventHandler(control_Leave);
      listBoxMetaTags.Enter += new System.EventHandler(control_Enter);
      listBoxMetaTags.SelectedIndexChanged += new System.EventHandler(this.listBoxMetaTags_SelectedIndexChanged);

      buttonInsert.AccessibleDescription = manager.GetString("buttonInsert.AccessibleDescription");
      buttonInsert.AccessibleName = manager.GetString("buttonInsert.AccessibleName");
      buttonInsert.Anchor = (AnchorStyles)(manager.GetObject("buttonInsert.Anchor"));
      buttonInsert.BackgroundImage = (Image)(manager.GetObject("buttonInsert.BackgroundImage"));
      buttonInsert.CausesValidation = false;
      buttonInsert.Dock = (DockStyle)(manager.GetObject("buttonInsert.Dock"));
      buttonInsert.Enabled = (bool)(manager.GetObject("buttonInsert.Enabled"));
      buttonInsert.FlatStyle = (FlatStyle)(manager.GetObject("buttonInsert.FlatStyle"));
      buttonInsert.Font = (Font)(manager.GetObject("buttonInsert.Font"));
      buttonInsert.Image = (Image)(manager.GetObject("buttonInsert.Image"));
      buttonInsert.ImageAlign = (ContentAlignment)(manager.GetObject("buttonInsert.ImageAlign"));
      buttonInsert.ImageIndex = (int)(manager.GetObject("buttonInsert.ImageIndex"));
      buttonInsert.ImeMode = (ImeMode)(manager.GetObject("buttonInsert.ImeMode"));
      buttonInsert.Location = (Point)(manager.GetObject("buttonInsert.Location"));
      buttonInsert.Name = "buttonInsert";
      buttonInsert.RightToLeft = (RightToLeft)(manager.GetObject("buttonInsert.RightToLeft"));
      buttonInsert.Size = (Size)(manager.GetObject("buttonInsert.Size"));
      buttonInsert.TabIndex = (int)(manager.GetObject("buttonInsert.TabIndex"));
      buttonInsert.Text = manager.GetString("buttonInsert.Text");
      buttonInsert.TextAlign = (ContentAlignment)(manager.GetObject("buttonInsert.TextAlign"));
      buttonInsert.Visible = (bool)(manager.GetObject("buttonInsert.Visible"));
      buttonInsert.Click += new System.EventHandler(this.buttonInsert_Click_1);
      buttonInsert.Enter += new System.EventHandler(control_Enter);
      buttonInsert.Leave += new System.EventHandler(control_Leave);

      textBoxLabel.AcceptsReturn = true;
      textBoxLabel.AccessibleDescription = manager.GetString("textBoxLabel.AccessibleDescription");
      textBoxLabel.AccessibleName = manager.GetString("textBoxLabel.AccessibleName");
      textBoxLabel.Anchor = (AnchorStyles)(manager.GetObject("textBoxLabel.Anchor"));
      textBoxLabel.AutoSize = (bool)(manager.GetObject("textBoxLabel.AutoSize"));
      textBoxLabel.BackgroundImage = (Image)(manager.GetObject("textBoxLabel.BackgroundImage"));
      textBoxLabel.Dock = (DockStyle)(manager.GetObject("textBoxLabel.Dock"));
      textBoxLabel.Enabled = (bool)(manager.GetObject("textBoxLabel.Enabled"));
      textBoxLabel.Font = (Font)(manager.GetObject("textBoxLabel.Font"));
      textBoxLabel.ImeMode = (ImeMode)(manager.GetObject("textBoxLabel.ImeMode"));
      textBoxLabel.Location = (Point)(manager.GetObject("textBoxLabel.Location"));
      textBoxLabel.MaxLength = (int)(manager.GetObject("textBoxLabel.MaxLength"));
      textBoxLabel.Multiline = (bool)(manager.GetObject("textBoxLabel.Multiline"));
      textBoxLabel.Name = "textBoxLabel";
      textBoxLabel.PasswordChar = (char)(manager.GetObject("textBoxLabel.PasswordChar"));
      textBoxLabel.RightToLeft = (RightToLeft)(manager.GetObject("textBoxLabel.RightToLeft"));
      textBoxLabel.ScrollBars = (ScrollBars)(manager.GetObject("textBoxLabel.ScrollBars"));
      textBoxLabel.Size = (Size)(manager.GetObject("textBoxLabel.Size"));
      textBoxLabel.TabIndex = (int)(manager.GetObject("textBoxLabel.TabIndex"));
      textBoxLabel.Text = manager.GetString("textBoxLabel.Text");
      textBoxLabel.TextAlign = (HorizontalAlignment)(manager.GetObject("textBoxLabel.TextAlign"));
      textBoxLabel.Visible = (bool)(manager.GetObject("textBoxLabel.Visible"));
      textBoxLabel.WordWrap = (bool)(manager.GetObject("textBoxLabel.WordWrap"));
      textBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxLabel_KeyDown_1);
      textBoxLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBoxLabel_MouseUp);
      textBoxLabel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxLabel_KeyUp);
      textBoxLabel.Enter += new System.EventHandler(control_Enter);
      textBoxLabel.Leave += new System.EventHandler(control_Leave);


      label1.AccessibleDescription = manager.GetString("label1.AccessibleDescription");
      label1.AccessibleName = manager.GetString("label1.AccessibleName");
      label1.Anchor = (AnchorStyles)(manager.GetObject("label1.Anchor"));
      label1.AutoSize = (bool)(manager.GetObject("label1.AutoSize"));
      label1.Dock = (DockStyle)(manager.GetObject("label1.Dock"));
      label1.Enabled = (bool)(manager.GetObject("label1.Enabled"));
      label1.Font = (Font)(manager.GetObject("label1.Font"));
      label1.Image = (Image)(manager.GetObject("label1.Image"));
      label1.ImageAlign = (ContentAlignment)(manager.GetObject("label1.ImageAlign"));
      label1.ImageIndex = (int)(manager.GetObject("label1.ImageIndex"));
      label1.ImeMode = (ImeMode)(manager.GetObject("label1.ImeMode"));
      label1.Location = (Point)(manager.GetObject("label1.Location"));
      label1.Name = "label1";
      label1.RightToLeft = (RightToLeft)(manager.GetObject("label1.RightToLeft"));
      label1.Size = (Size)(manager.GetObject("label1.Size"));
      label1.TabIndex = (int)(manager.GetObject("label1.TabIndex"));
      label1.Text = manager.GetString("label1.Text");
      label1.TextAlign = (ContentAlignment)(manager.GetObject("label1.TextAlign"));
      label1.Visible = (bool)(manager.GetObject("label1.Visible"));

      buttonOK.AccessibleDescription = manager.GetString("buttonOK.AccessibleDescription");
      buttonOK.AccessibleName = manager.GetString("buttonOK.AccessibleName");
      buttonOK.Anchor = (AnchorStyles)(manager.GetObject("buttonOK.Anchor"));
      buttonOK.BackgroundImage = (Image)(manager.GetObject("buttonOK.BackgroundImage"));
      buttonOK.DialogResult = DialogResult.OK;
      buttonOK.Dock = (DockStyle)(manager.GetObject("buttonOK.Dock"));
      buttonOK.Enabled = (bool)(manager.GetObject("buttonOK.Enabled"));
      buttonOK.FlatStyle = (FlatStyle)(manager.GetObject("buttonOK.FlatStyle"));
      buttonOK.Font = (Font)(manager.GetObject("buttonOK.Font"));
      buttonOK.Image = (Image)(manager.GetObject("buttonOK.Image"));
      buttonOK.ImageAlign = (ContentAlignment)(manager.GetObject("buttonOK.ImageAlign"));
      buttonOK.ImageIndex = (int)(manager.GetObject("buttonOK.ImageIndex"));
      buttonOK.ImeMode = (ImeMode)(manager.GetObject("buttonOK.ImeMode"));
      buttonOK.Location = (Point)(manager.GetObject("buttonOK.Location"));
      buttonOK.Name = "buttonOK";
      buttonOK.RightToLeft = (RightToLeft)(manager.GetObject("buttonOK.RightToLeft"));
      buttonOK.Size = (Size)(manager.GetObject("buttonOK.Size"));
      buttonOK.TabIndex = (int)(manager.GetObject("buttonOK.TabIndex"));
      buttonOK.Text = manager.GetString("buttonOK.Text");
      buttonOK.TextAlign = (ContentAlignment)(manager.GetObject("buttonOK.TextAlign"));
      buttonOK.Visible = (bool)(manager.GetObject("buttonOK.Visible"));
      buttonOK.Enter += new System.EventHandler(control_Enter);
      buttonOK.Leave += new System.EventHandler(control_Leave);

      buttonCancel.AccessibleDescription = manager.GetString("buttonCancel.AccessibleDescription");
      buttonCancel.AccessibleName = manager.GetString("buttonCancel.AccessibleName");
      buttonCancel.Anchor = (AnchorStyles)(manager.GetObject("buttonCancel.Anchor"));
      buttonCancel.BackgroundImage = (Image)(manager.GetObject("buttonCancel.BackgroundImage"));
      buttonCancel.CausesValidation = false;
      buttonCancel.DialogResult = DialogResult.Cancel;
      buttonCancel.Dock = (DockStyle)(manager.GetObject("buttonCancel.Dock"));
      buttonCancel.Enabled = (bool)(manager.GetObject("buttonCancel.Enabled"));
      buttonCancel.FlatStyle = (FlatStyle)(manager.GetObject("buttonCancel.FlatStyle"));
      buttonCancel.Font = (Font)(manager.GetObject("buttonCancel.Font"));
      buttonCancel.Image = (Image)(manager.GetObject("buttonCancel.Image"));
      buttonCancel.ImageAlign = (ContentAlignment)(manager.GetObject("buttonCancel.ImageAlign"));
      buttonCancel.ImageIndex = (int)(manager.GetObject("buttonCancel.ImageIndex"));
      buttonCancel.ImeMode = (ImeMode)(manager.GetObject("buttonCancel.ImeMode"));
      buttonCancel.Location = (Point)(manager.GetObject("buttonCancel.Location"));
      buttonCancel.Name = "buttonCancel";
      buttonCancel.RightToLeft = (RightToLeft)(manager.GetObject("buttonCancel.RightToLeft"));
      buttonCancel.Size = (Size)(manager.GetObject("buttonCancel.Size"));
      buttonCancel.TabIndex = (int)(manager.GetObject("buttonCancel.TabIndex"));
      buttonCancel.Text = manager.GetString("buttonCancel.Text");
      buttonCancel.TextAlign = (ContentAlignment)(manager.GetObject("buttonCancel.TextAlign"));
      buttonCancel.Visible = (bool)(manager.GetObject("buttonCancel.Visible"));
      buttonCancel.Enter += new System.EventHandler(control_Enter);
      buttonCancel.Leave += new System.EventHandler(control_Leave);

      label34.AccessibleDescription = manager.GetString("label34.AccessibleDescription");
      label34.AccessibleName = manager.GetString("label34.AccessibleName");
      label34.Anchor = (AnchorStyles)(manager.GetObject("label34.Anchor"));
      label34.AutoSize = (bool)(manager.GetObject("label34.AutoSize"));
      label34.Dock = (DockStyle)(manager.GetObject("label34.Dock"));
      label34.Enabled = (bool)(manager.GetObject("label34.Enabled"));
      label34.Font = (Font)(manager.GetObject("label34.Font"));
      label34.Image = (Image)(manager.GetObject("label34.Image"));
      label34.ImageAlign = (ContentAlignment)(manager.GetObject("label34.ImageAlign"));
      label34.ImageIndex = (int)(manager.GetObject("label34.ImageIndex"));
      label34.ImeMode = (ImeMode)(manager.GetObject("label34.ImeMode"));
      label34.Location = (Point)(manager.GetObject("label34.Location"));
      label34.Name = "label34";
      label34.RightToLeft = (RightToLeft)(manager.GetObject("label34.RightToLeft"));
      label34.Size = (Size)(manager.GetObject("label34.Size"));
      label34.TabIndex = (int)(manager.GetObject("label34.TabIndex"));
      label34.Text = manager.GetString("label34.Text");
      label34.TextAlign = (ContentAlignment)(manager.GetObject("label34.TextAlign"));
      label34.Visible = (bool)(manager.GetObject("label34.Visible"));

      AccessibleDescription = manager.GetString("$this.AccessibleDescription");
      AccessibleName = manager.GetString("$this.AccessibleName");
      AutoScaleBaseSize = (Size)(manager.GetObject("$this.AutoScaleBaseSize"));
      AutoScroll = (bool)(manager.GetObject("$this.AutoScroll"));
      AutoScrollMargin = (Size)(manager.GetObject("$this.AutoScrollMargin"));
      AutoScrollMinSize = (Size)(manager.GetObject("$this.AutoScrollMinSize"));
      BackgroundImage = (Image)(manager.GetObject("$this.BackgroundImage"));
      ClientSize = (Size)(manager.GetObject("$this.ClientSize"));
      Controls.Add(label34);
      Controls.Add(listBoxMetaTags);
      Controls.Add(buttonInsert);
      Controls.Add(buttonOK);
      Controls.Add(buttonCancel);
      Controls.Add(textBoxLabel);
      Controls.Add(label1);
      Enabled = (bool)(manager.GetObject("$this.Enabled"));
      Font = (Font)(manager.GetObject("$this.Font"));
      Icon = (Icon)(manager.GetObject("$this.Icon"));
      ImeMode = (ImeMode)(manager.GetObject("$this.ImeMode"));
      Location = (Point)(manager.GetObject("$this.Location"));
      MaximizeBox = false;
      MaximumSize = (Size)(manager.GetObject("$this.MaximumSize"));
      MinimizeBox = false;
      MinimumSize = (Size)(manager.GetObject("$this.MinimumSize"));
      Name = "CGraphLabelEditor";
      RightToLeft = (RightToLeft)(manager.GetObject("$this.RightToLeft"));
      ShowInTaskbar = false;
      StartPosition = (FormStartPosition)(manager.GetObject("$this.StartPosition"));
      Text = manager.GetString("$this.Text");

      ResumeLayout(false);

    }

    /// <summary>
    /// Takes the host callbacks from the graph's apf member and asks the graph for an access
    /// controller; a later SetCallbacks call replaces both fields.
    /// </summary>
    internal void SetGraph(CTCCGraph graph)
    {
      m_Graph = graph;
      m_StaticCallbacks = m_Graph.apf;
      callbackBridge = m_Graph.CreateRevisionAccessController();
    }

    /// <summary>
    /// Replaces the tag list contents; because the list is Sorted, items show alphabetically
    /// whatever order GetElementProperties returns.
    /// </summary>
    internal void SetProperties(CGraphElementProperties properties)
    {
      m_Properties = properties;
      listBoxMetaTags.Items.Clear();
      listBoxMetaTags.Items.AddRange(CGraphElementProperties.GetElementProperties(m_Properties));
    }

    internal void SetCallbacks(IAppHost allActions)
    {
      m_StaticCallbacks = allActions;
      callbackBridge = new AccessController(m_StaticCallbacks, null);
    }

    internal void SetLines(string[] lines)
    {
      textBoxLabel.Lines = lines;
    }
    internal string[] GetLines()
    {
      return textBoxLabel.Lines;
    }

    private void InsertMetaTag()
    {
      // With no tag selected in the list, nothing is inserted.
      if (-1 < listBoxMetaTags.SelectedIndex)
      {
        int start = textBoxLabel.SelectionStart;
        string s1 = string.Empty;
        string s2 = textBoxLabel.Text;

        if (-1 < start)
        {
          int length = textBoxLabel.SelectionLength;

          if (0 < start)
          {
            // Get the left text...
            s1 = s2.Substring(0, start);
          }

          // s2 keeps only the text after the selection, so any selected text is replaced. Example:
          // "ab cd" with start 1 and length 2, inserting X, gives s1 "a", s2 "cd" and the result
          // "a{X}cd".
          s2 = s2.Substring(start + length);
        }

        // The doubled braces in the format string produce literal braces around the tag name.
        textBoxLabel.Text = string.Format("{0}{{{1}}}{2}", s1, listBoxMetaTags.SelectedItem, s2);
      }
    }

    private void buttonInsert_Click_1(object sender, System.EventArgs e)
    {
      InsertMetaTag();
    }

    private void listBoxMetaTags_DoubleClick_1(object sender, System.EventArgs e)
    {
      InsertMetaTag();
    }

    private void listBoxMetaTags_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Insert is enabled only when a tag is chosen and the caret or selection does not touch an
      // existing tag.
      buttonInsert.Enabled = -1 < ((ListBox)sender).SelectedIndex && (!IsInMetaTag(textBoxLabel));
    }

    private void textBoxLabel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (IsInMetaTag(textBoxLabel))
      {
        SelectMetaTag(textBoxLabel);
      }
    }

    private void textBoxLabel_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (IsInMetaTag(textBoxLabel))
      {
        SelectMetaTag(textBoxLabel);
      }
    }

    private void textBoxLabel_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // With a selection in place and Shift not held, Left collapses it at its start and Right
      // collapses it at its end. e.Handled stops the box from moving the caret a further character.
      if ((0 < textBoxLabel.SelectionLength) && !e.Shift)
      {
        switch (e.KeyCode)
        {
          case System.Windows.Forms.Keys.Left:
            {
              e.Handled = true;
              textBoxLabel.SelectionLength = 0;

              break;
            }

          case System.Windows.Forms.Keys.Right:
            {
              // Move to the end of any metatag in selection
              textBoxLabel.SelectionStart += textBoxLabel.SelectionLength;
              e.Handled = true;
              textBoxLabel.SelectionLength = 0;

              break;
            }
        }
      }

      // Runs after the arrow handling, so a caret that lands inside a tag gets the whole tag
      // selected.
      if (IsInMetaTag(textBoxLabel))
      {
        SelectMetaTag(textBoxLabel);
      }
    }

    /// <summary>
    /// Tests the selection start, and also the selection end when something is selected.
    /// </summary>
    private bool IsInMetaTag(TextBox textBox)
    {
      bool isInMetaTag = false;
      int idx = textBox.SelectionStart;
      int length = textBox.SelectionLength;

      if (0 <= idx)
      {
        isInMetaTag = IsInMetaTag(idx, textBox) || ((0 < length) && IsInMetaTag(idx + length, textBox));
      }

      return (isInMetaTag);
    }

    /// <summary>
    /// Looks only at the text from startIdx onward: the position is inside a tag when the first '}'
    /// comes before the first '{', or when there is a '}' and no '{'. Example: "a{bc}d" at 3 gives
    /// "c}d", which is true; at 5 it gives "d", which is false. An index at the very end gives an
    /// empty string and false.
    /// </summary>
    private bool IsInMetaTag(int startIdx, TextBox textBox)
    {
      bool isInMetaTag = false;
      string s = textBox.Text.Substring(startIdx);

      if (0 < s.Length)
      {
        int openingBraceIdx = s.IndexOf("{");
        int closingBraceIdx = s.IndexOf("}");

        if (0 <= openingBraceIdx)
        {
          // if a closing bracket appears before the opening bracket, then we are inside a metatag...
          if (0 <= closingBraceIdx)
          {
            if (closingBraceIdx < openingBraceIdx)
            {
              isInMetaTag = true;
            }
          }
        }
        else
        {
          if (0 <= closingBraceIdx)
          {
            isInMetaTag = true;
          }
        }
      }

      return (isInMetaTag);
    }

    /// <summary>
    /// Searches backward on the current line for the nearest braces, and forward up to the next
    /// line break. It moves the start back to an unclosed '{' and stretches the end through the
    /// next '}' when that '}' comes before any '{'.
    /// </summary>
    private void SelectMetaTag(TextBox textBox)
    {
      int idx = textBox.SelectionStart;
      int length = textBox.SelectionLength;

      if (0 <= idx)
      {
        string text = textBox.Text;
        string leftText = text.Substring(0, idx);
        string rightText = text.Substring(idx + length);

        // When the selection reaches the end of the text, it is left unchanged.
        if (0 < rightText.Length)
        {
          // Determine which line of text the selection is on
          int newLineIdx = leftText.LastIndexOf('\n');
          int stopIdx = leftText.Length - 1;

          if (0 > newLineIdx)
          {
            // This is the first line of text, there are no new line markers
            newLineIdx = 0;
          }

          int count = leftText.Length - newLineIdx;
          // LastIndexOf(char, start, count) scans backward from stopIdx over count characters, so
          // it stays within the current line. Example: "ab\r\n{cd" gives newLineIdx 3 and count 4,
          // and it searches indices 6 down to 3.
          int leftOpeningBrace = leftText.LastIndexOf('{', stopIdx, count);
          int leftClosingBrace = leftText.LastIndexOf('}', stopIdx, count);

          newLineIdx = rightText.IndexOf('\n');

          if (0 > newLineIdx)
          {
            // With no line break, count becomes rightText.Length, so the whole remainder is
            // searched.
            newLineIdx = rightText.Length + 1;
          }

          // Since the New Line character is a double character (\r\n), remove one...
          count = newLineIdx - 1;

          int rightOpeningBrace = rightText.IndexOf('{', 0, count);
          int rightClosingBrace = rightText.IndexOf('}', 0, count);

          if (0 <= leftOpeningBrace)
          {
            // Left opening brace

            if (leftClosingBrace < leftOpeningBrace)
            {
              // The last left closing brace occurs before the last left opening brace
              textBox.SelectionStart = leftOpeningBrace;

              if ((-1 == rightOpeningBrace) || (rightClosingBrace < rightOpeningBrace))
              {
                // Make the selection stretch to the end of the meta tag (closing brace)
                textBox.SelectionLength = (leftText.Length - textBox.SelectionStart) + length + rightClosingBrace + 1;
              }
              else
              {
                // A '{' on the right comes before any '}', so the selection only reaches back to
                // the left '{' and keeps the original end.
                textBox.SelectionLength = (leftText.Length - textBox.SelectionStart) + length;
              }
            }
            else
            {
              // A right closing brace appears before an opening brace
              if ((-1 == rightOpeningBrace) || (rightClosingBrace < rightOpeningBrace))
              {
                // Make the selection stretch to the end of the meta tag (closing brace)
                textBox.SelectionLength = (leftText.Length - textBox.SelectionStart) + length + rightClosingBrace + 1;
              }
            }
          }
          else
          {
            // There is no '{' on the line to the left, so the start stays where it is and only the
            // end is stretched through the next '}'.
            if ((-1 == leftOpeningBrace) && (0 <= rightClosingBrace))
            {
              if ((-1 == rightOpeningBrace) || (rightClosingBrace < rightOpeningBrace))
              {
                // Make the selection stretch to the end of the meta tag (closing brace)
                textBox.SelectionLength = (leftText.Length - textBox.SelectionStart) + length + rightClosingBrace + 1;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Shows the focused control's AccessibleDescription in the host status text.
    /// </summary>
    private void control_Enter(object sender, System.EventArgs e)
    {
      Control target = sender as Control;

      if (null != target)
      {
        if (null != m_StaticCallbacks)
        {
          string target_Description = target.AccessibleDescription;
          m_StaticCallbacks.UpdateStatusText(target_Description);
        }
      }
    }

    /// <summary>
    /// Clears the status text when any wired control loses focus.
    /// </summary>
    private void control_Leave(object sender, System.EventArgs e)
    {
      if (null != m_StaticCallbacks)
      {
        m_StaticCallbacks.UpdateStatusText(string.Empty);
      }
    }
  }
}
