namespace LorraTix
{
using RenvaRex;
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Drawing.Printing;
  using System.Text;
  using System.Resources;
  using System.Windows.Forms;
  using System.Xml.Serialization;
  using Syncfusion.Grouping;
  using Syncfusion.Windows.Forms.Grid;
  using Syncfusion.Windows.Forms.Grid.Grouping;
  using Syncfusion.Windows.Forms.Tools;
  using FenbeRex;

  /// <summary>
  /// Summary description for CTCCGraphPropertiesDialog.
  /// </summary>
  public partial class TCCGraphPropertiesDialog : System.Windows.Forms.Form
  {
    #region Control Initialization Event Handler

    /// <summary>
    /// Gets fired when the legend title text field changes.  If the title isn't blank and the study
    /// remarks aren't selected for showing, the 'show legend' check box is marked.
    /// </summary>
    /// <param name="sender">The textbox sending the event.</param>
    /// <param name="e">Event data.</param>
    private void UpdateStudyRemarksCheck(object sender, System.EventArgs e)
    {
      // isInitialized keeps loading the controls from stored properties from ticking the show box.
      // The box is only ever set, never cleared, so emptying the text leaves it checked.
      if (isInitialized && !m_Properties.m_LegendProps.m_ShowStudyRemarks &&
          0 < studyRemarksText.Text.Length)
      {
        showStudyRemarksCheck.Checked = true;
      }
    }

    /// <summary>
    /// Gets fired when the legend field switch check box is toggled to switch the right hand
    /// controls between the field and the title.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnLegendFieldSwitchLeftChanged(object sender, System.EventArgs e)
    {
      // This handler toggles the right side controls even though its name says left; the text
      // taken from resources is swapped to match the checked state.
      rightLogoText.Visible = rightTitleTypeCheck.Checked;
      labelLegendFieldRight.Visible = rightTitleTypeCheck.Checked;
      rightTitleText.Visible = !rightTitleTypeCheck.Checked;
      if (rightTitleTypeCheck.Checked)
      {
        rightTitleTypeCheck.Text = resourceManager.GetString("checkBoxLegendFieldSwitchLeft.Text");
      }
      else
      {
        rightTitleTypeCheck.Text = resourceManager.GetString("checkBoxLegendFieldSwitchRight.Text");
      }
    }

    /// <summary>
    /// Gets fired when the legend field switch check box is toggled to switch the left hand
    /// controls between the field and the title.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnLegendFieldSwitchRightChanged(object sender, System.EventArgs e)
    {
      // This handler toggles the left side controls even though its name says right.
      leftLogoText.Visible = leftTitleTypeCheck.Checked;
      labelLegendFieldLeft.Visible = leftTitleTypeCheck.Checked;
      leftTitleText.Visible = !leftTitleTypeCheck.Checked;
      if (leftTitleTypeCheck.Checked)
      {
        leftTitleTypeCheck.Text = resourceManager.GetString("checkBoxLegendFieldSwitchLeft.Text");
      }
      else
      {
        leftTitleTypeCheck.Text = resourceManager.GetString("checkBoxLegendFieldSwitchRight.Text");
      }
    }

    /// <summary>
    /// Gets fired when the legend date revision title text field changes.  If the title isn't
    /// blank and the date revision isn't selected for showing, the 'show date revision'
    /// check box is marked.
    /// </summary>
    /// <param name="sender">The textbox sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnDateRevisionCheckChanged(object sender, System.EventArgs e)
    {
      if (isInitialized && !m_Properties.m_LegendProps.m_ShowDateRev &&
          0 < revText.Text.Length)
      {
        showDateRevCheck.Checked = true;
      }
    }

    /// <summary>
    /// Gets fired when the legend date revision text field changes.  If the text isn't blank and the
    /// date revision isn't selected for showing, the 'show date revision' check box is
    /// marked.
    /// </summary>
    /// <param name="sender">The textbox sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnDateRevisionTextChanged(object sender, System.EventArgs e)
    {
      if (isInitialized && !m_Properties.m_LegendProps.m_ShowDateRev &&
          0 < dateText.Text.Length)
      {
        showDateRevCheck.Checked = true;
      }
    }

    /// <summary>
    /// Gets fired when the right legend field changes.  If the field isn't blank, the right
    /// legend title type is logo, and the right title isn't selected for showing, the 'show
    /// right title' check box is marked.
    /// </summary>
    /// <param name="sender">The textbox sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnRightTitleLogoTextChanged(object sender, System.EventArgs e)
    {
      // A field edit counts only when the title type is Logo; the title text handler covers the
      // Generic case.
      if (isInitialized && !m_Properties.m_LegendProps.m_ShowRightTitle && 
          TitleTypeEnum.Logo == m_Properties.m_LegendProps.m_RightTitleType &&
          0 < rightLogoText.Text.Length)
      {
        showRightTitleCheck.Checked = true;
      }
    }

    /// <summary>
    /// Gets fired when the left legend field changes.  If the field isn't blank, the left
    /// legend title type is logo, and the left title isn't selected for showing, the 'show
    /// left title' check box is marked.
    /// </summary>
    /// <param name="sender">The textbox sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnLeftTitleLogoTextChanged(object sender, System.EventArgs e)
    {
      if (isInitialized && !m_Properties.m_LegendProps.m_ShowLeftTitle &&
          TitleTypeEnum.Logo == m_Properties.m_LegendProps.m_LeftTitleType &&
          0 < leftLogoText.Text.Length)
      {
        showLeftTitleCheck.Checked = true;
      }
    }

    /// <summary>
    /// Gets fired when the right legend title changes.  If the title isn't blank, the right title
    /// type is generic and the controls are initialized, the 'show right title' check box 
    /// is marked.
    /// </summary>
    /// <param name="sender">The right title text box.</param>
    /// <param name="e">Event data.</param>
    private void OnRightTitleTextChanged(object sender, System.EventArgs e)
    {
      if (isInitialized && !m_Properties.m_LegendProps.m_ShowRightTitle &&
          TitleTypeEnum.Generic == m_Properties.m_LegendProps.m_RightTitleType &&
          0 < rightTitleText.Text.Length)
      {
        showRightTitleCheck.Checked = true;
      }
    }

    /// <summary>
    /// Gets fired when the left legend title changes.  If the title isn't blank, the left title
    /// type is generic and the controls are initialized, the 'show left title' check box 
    /// is marked.
    /// </summary>
    /// <param name="sender">The left title text box.</param>
    /// <param name="e">Event data.</param>
    private void OnLeftTitleTextChanged(object sender, System.EventArgs e)
    {
      if (isInitialized && !m_Properties.m_LegendProps.m_ShowLeftTitle &&
          TitleTypeEnum.Generic == m_Properties.m_LegendProps.m_LeftTitleType &&
          0 < leftTitleText.Text.Length)
      {
        showLeftTitleCheck.Checked = true;
      }
    }

    /// <summary>
    /// Gets fired when the show date revision check box is checked.  If the controls are
    /// initialized and the date is blank, the date is set.
    /// </summary>
    /// <param name="sender">The check box.</param>
    /// <param name="e">Event data.</param>
    private void FillTodayDateIfEmpty(object sender, System.EventArgs e)
    {
      // The date is filled only when it is empty and a graph exists to supply today's date.
      if (isInitialized && showDateRevCheck.Checked && 
          0 == dateText.Text.Length && null != m_Graph)
      {
        dateText.Text = m_Graph.Today;
      }
    }

    #endregion // Control Initialization Event Handler

    #region Property and Edit Toolbar Event Handlers

    /// <summary>
    /// Resets the properties shown on the selected tab to their default values after the user
    /// confirms.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnResetDefaultsClick(object sender, System.EventArgs e)
    {
      try
      {
        // When editing global defaults with no graph, and the working defaults are the shared
        // static object, all defaults are applied to it first so that a reset copies complete
        // values.
        if (null == m_Graph && (object) m_DefaultProperties == (object) CTCCGraph.defaultGraphProperties)
        {
          CTCCGraph.ApplyAllDefaults(ref m_DefaultProperties);
        }

        // The index of the selected tab...
        switch (mainTabControl.SelectedIndex)
        {
        case 0: // General...

          // Each tab asks for confirmation and returns on Cancel, so nothing changes unless the
          // user agrees. Each case copies from the defaults and then reloads that tab's controls.
          if (DialogResult.Cancel == MessageBox.Show(this, ResourceText.GetText("Reset_the_general_tab_to_the_default_values"),
                                                     ResourceText.GetText("Default"), MessageBoxButtons.OKCancel))
          {
            return;
          }
          m_Properties.CopyGeneralProperties(m_DefaultProperties);
          LoadGeneralProperties();
          break;
        case 1: // Axes...

          if (DialogResult.Cancel == MessageBox.Show(this, ResourceText.GetText("Reset_the_axes_to_the_default_values"),
                                                     ResourceText.GetText("Default"), MessageBoxButtons.OKCancel))
          {
            return;
          }
          m_Properties.m_XAxisProps.Copy(m_DefaultProperties.m_XAxisProps);
          m_Properties.m_YAxisProps.Copy(m_DefaultProperties.m_YAxisProps);
          // Only extra axis 0 is reset; any other extra axes keep their values.
          m_Properties.ExtraAxisProps(0).Copy(m_DefaultProperties.ExtraAxisProps(0));
          m_Properties.AutoScale = m_DefaultProperties.AutoScale;
          LoadAxisProperties();
          break;
        case 2: // Grid...

          if (DialogResult.Cancel == MessageBox.Show(this, ResourceText.GetText("Reset_the_grid_to_the_default_values"),
                                                     ResourceText.GetText("Default"), MessageBoxButtons.OKCancel))
          {
            return;
          }
          m_Properties.m_GridProps.Copy(m_DefaultProperties.m_GridProps);
          LoadGridProperties();
          break;
        case 3: // Legend...

          if (DialogResult.Cancel == MessageBox.Show(this, ResourceText.GetText("Reset_the_legend_to_the_default_values"),
                                                     ResourceText.GetText("Default"), MessageBoxButtons.OKCancel))
          {
            return;
          }
          m_Properties.m_LegendProps.Copy(m_DefaultProperties.m_LegendProps);
          LoadLegendProperties(); 
          break;
        case 4: // Devices...

          if (DialogResult.Cancel == MessageBox.Show(this, string.Format(ResourceText.GetText("Reset_to_the_default_values"), SelectedNodePath),
                                                     ResourceText.GetText("Default"), MessageBoxButtons.OKCancel))
          {
            return;
          }

          // Choosing the top node resets every child path one after another, and each
          // ApplyDefaultsByPath reloads the selected node as it runs.
          if (m_TopNode == elementTree.SelectedNode)
          {
            for (int iNode = 0; iNode < m_TopNode.Nodes.Count; ++iNode)
            {
              string sPath = m_TopNode.Nodes[iNode].FullPath;
              ApplyDefaultsByPath(sPath);
            }
          }
          else
          {
            string sPath = SelectedNodePath;
            ApplyDefaultsByPath(sPath);
          }
          break;
        }
      }
      catch
      {
        // Any exception from the copy or lookup lands here, and the user sees only this message.
        MessageBox.Show("Default not reset.");
      }
    }

    /// <summary>
    /// Resets the properties for the curve element associated with the given node path.
    /// </summary>
    /// <param name="sPath">The node path.</param>
    internal void ApplyDefaultsByPath(string sPath)
    {
      // If sPath is "TCC_Curve_Samples.Fuse.FuseMelt", node path = {TCC_Curve_Samples, Fuse, FuseMelt}
      string[] sNodePath = sPath.Split(".".ToCharArray());

      CGraphElementProperties props = null;
      CGraphElementProperties defProps = null;
      CGraphElement element = null;

      // With no graph elements this is the defaults editor, so paths are resolved by DBID against
      // the property arrays. The lookup can leave props or defProps null, and the next line then
      // throws to the caller's catch.
      if (null == graphElements)
      {
        FindDefaultPropertiesByPath(sNodePath, ref props, ref defProps);
        props.CopyWithFlatten(defProps.RawPlotProps);
      }
      else
      {
        FindElementPropertiesByPath(sNodePath, ref props, ref defProps, ref element);
      }

      if (null != props && null != defProps)
      {
        // An element with irregular properties resets its sub elements by name first, and only
        // then does a complex copy of its own properties.
        if (null != element && element.IrregularProperties)
        {
          ApplyDefaultsToSubElements(sNodePath, element);
          props.ComplexCopy(defProps);
        }
        else
        {
          props.CopyFromDefaults(defProps);
        }

        // A negative color index means no color is assigned, so a device color is picked for
        // elements of a live graph.
        if (null != graphElements && 0 > props.ElementColor())
        {
          props.AssignDevicesColor();
        }

        LoadSelectedNode();
      }
    }

    /// <summary>
    /// Resets the properties of each sub element of the given element to their defaults.
    /// </summary>
    /// <param name="sNodePath">The node path of the element.</param>
    /// <param name="element">The element whose sub elements are reset.</param>
    internal void ApplyDefaultsToSubElements(string[] sNodePath, CGraphElement element)
    {
      FenbeRex.IGraphElement[] aChildren = element.GetSubElements();
      System.Collections.ArrayList path = new ArrayList(sNodePath);
      int iElementsInPath = path.Count;

      for (int iChild = 0; iChild < aChildren.Length; ++iChild)
      {
        if (aChildren[iChild] is CGraphElement subelement)
        {
          // Skip-level children are replaced by their first child, so the name added to the path
          // is the first one that is not skipped. If that chain ends in null, GetElementName below
          // throws.
          while (null != subelement && subelement.Properties.m_SkipLevel)
          {
            subelement = subelement.GetFirstChild() as CGraphElement;
          }

          path.Add(subelement.GetElementName());
          CGraphElementProperties childProps = null;
          CGraphElementProperties defChildProps = null;
          CGraphElement childElement = null;
          FindElementPropertiesByPath(path.ToArray(typeof(string)) as string[], ref childProps, ref defChildProps, ref childElement);
          if (null != childProps && null != defChildProps)
          {
            childProps.CopyFromDefaults(defChildProps);
            if (0 > childProps.ElementColor())
            {
              childProps.AssignDevicesColor();
            }
          }
          // The child name is removed again so the path holds only the parent nodes for the next
          // child.
          path.RemoveAt(iElementsInPath);
        }
      }
    }

    /// <summary>
    /// Gets the properties for the curve element and default curve element(s) associated with the given
    /// path
    /// </summary>
    /// <param name="sPath">An array of nodes in the path.</param>
    /// <param name="props">The properties for the path element.</param>
    /// <param name="defProps">The default properties for the path element.</param>
    internal void FindDefaultPropertiesByPath(string[] sPath, ref CGraphElementProperties props, ref CGraphElementProperties defProps)
    {
      // The path is {root, DBID, child DBIDs...}, so a single node names nothing and leaves props
      // and defProps unchanged.
      if (sPath.Length > 1)
      {
        CGraphElementProperties[] elemDefProps = m_DefaultProperties.m_GraphElementProps.PropArray;
        for (int iElemDef = 0; iElemDef < elemDefProps.Length; ++iElemDef)
        {
          if (elemDefProps[iElemDef].m_DBID.ToString() == sPath[1])
          {
            defProps = elemDefProps[iElemDef];
            break;
          }
        }

        // Find the target properties...
        for (int iGraphProp = 0; iGraphProp < elementProperties.Length; ++iGraphProp)
        {
          if (elementProperties[iGraphProp].m_DBID.ToString() == sPath[1])
          {
            props = elementProperties[iGraphProp];
            break;
          }
        }

        // Found the graph element properties with the matching id and see
        // if we can descend further...
        if ((null != props) && (null != defProps))
        {
          // Each later node is matched by DBID among the current children. The default is taken at
          // the same child index, which assumes both trees are in the same order. A node with no
          // match leaves props at the last matched level.
          for (int iPath = 2; iPath < sPath.Length; ++iPath)
          {
            for (int iChild = 0; iChild < props.m_ChildProps.Count; ++iChild)
            {
              CGraphElementProperties cprops = props.ChildProps(iChild);
              if (cprops.m_DBID.ToString() == sPath[iPath])
              {
                props = cprops;
                defProps = defProps.ChildProps(iChild);
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Gets the properties, the default properties and the graph element associated with the
    /// given path.
    /// </summary>
    /// <param name="sPath">An array of nodes in the path.</param>
    /// <param name="props">The properties for the path element.</param>
    /// <param name="defProps">The default properties for the path element.</param>
    /// <param name="element">The graph element, when the path names a top level element.</param>
    internal void FindElementPropertiesByPath(string[] sPath, ref CGraphElementProperties props, ref CGraphElementProperties defProps, ref CGraphElement element)
    {
      for (int iGraphElement = 0; iGraphElement < graphElements.Length; ++iGraphElement)
      {
        if (graphElements[iGraphElement].Name == sPath[1])
        {
          // Save the properties and default properties of the first element.
          props = elementProperties[iGraphElement];
          // Defaults for the top level element are looked up by its device name, not by position.
          defProps = m_DefaultProperties.m_GraphElementProps.Properties(graphElements[iGraphElement].DeviceName());

          if (2 == sPath.Length)
          {
            // This is an easy one - just assign the element to the found element..
            element = graphElements[iGraphElement];
            break;
          }
          else
          {
            // If the graph element is not a fuse (it might be a relay), the element path will 
            // have a different number of nodes than the properties path since the relay element 
            // may not have a row that represents the minimum pick up current.  If the element
            // is a relay that has groups, the group will only be in the element.  It will not be 
            // in the properties since it can not be individually disabled.

            // The start at the element and work "down" the tree trying to match all of the node
            // names to the element path nodes.

            CGraphElement next = graphElements[iGraphElement];
            bool found = true;
            bool retried = false;
            for (int iElement = 2; iElement < sPath.Length; ++iElement)
            {
              if (null != next && null != props && null != defProps)
              {
                FenbeRex.IGraphElement[] children = next.GetSubElements();
                for (int iChild = 0; iChild < children.Length; ++iChild)
                {
                  // found is cleared for each child, so after the loop it is true only if a child
                  // matched this node.
                  found = false;

                  next = children[iChild] as CGraphElement;
                  {
                    CGraphElement child = next;
                    CGraphElementProperties childProps = props.ChildProps(iChild);
                    // Skip-level rows are passed over in both the element and the properties at
                    // the same pace, always following the first child.
                    while ((null != child) && (null != childProps) && (childProps.m_SkipLevel))
                    {
                      child = child.GetFirstChild() as CGraphElement;
                      childProps = childProps.ChildProps(0); // Use first child...
                    }

                    if ((null != child) && (child.GetElementName() == sPath[iElement]))
                    {
                      // If the device has its own device name then defaults are no longer by 
                      // device position (because there could be two or more TOC for example).
                      // In this case we assume that the defaults found for the device name
                      // will match those of the device in question.  If we do not do that then 
                      // we wind up in the wrong index position in the defaults array.
                      if (0 < child.RawDeviceName().Length)
                      {
                        defProps = m_DefaultProperties.m_GraphElementProps.Properties(child.RawDeviceName());
                      }
                      else
                      {
                        int iDefaultIndex = next.DefaultPropIndex(iChild);
                        if (iDefaultIndex < defProps.ChildPropCount())
                        {
                          defProps = defProps.ChildProps(iDefaultIndex);
                        }
                        else
                        {
                          // Try the first sub element...
                          CGraphElement firstNotSkipped = children[0] as CGraphElement;
                          // As a fallback at the first level below the element, the defaults are
                          // looked up again under the element's own device name, using the index
                          // from the first sub element.
                          if (iElement == 2 && graphElements[iGraphElement].RawDeviceName() != string.Empty &&
                              null != firstNotSkipped)
                          {
                            defProps = m_DefaultProperties.m_GraphElementProps.Properties(graphElements[iGraphElement].RawDeviceName());
                            iDefaultIndex = firstNotSkipped.DefaultPropIndex(iChild);
                            if (iDefaultIndex < defProps.ChildPropCount())
                            {
                              found = true;
                              defProps = defProps.ChildProps(iDefaultIndex);
                            }
                          }

                          if (!found)
                          {
                            break;
                          }
                        }
                      }

                      found = true;
                      props = props.ChildProps(iChild);
                      break;
                    }
                  }
                }

                // See if there is another namespace to search...
                if (!found && !retried && iElement == 2 && graphElements[iGraphElement].RawDeviceName() != string.Empty)
                {
                  retried = true;
                  defProps = m_DefaultProperties.m_GraphElementProps.Properties(graphElements[iGraphElement].RawDeviceName());
                  next = graphElements[iGraphElement];
                  --iElement;
                }
              }
              else
              {
                break;
              }
            }

            // A fully matched path ends the element search; otherwise later elements with the same
            // name are tried.
            if (found)
            {
              break;
            }
          }
        }
      }    
    }

    /// <summary>
    /// Gets fired when the minimum ticks per decade is selected.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnTicksPerDecadeChanged(object sender, System.EventArgs e)
    {
      if (ticksPerDecadeCombo.SelectedItem is int)
      {
        m_Properties.m_GridProps.m_TicksPerDecade = (int) ticksPerDecadeCombo.SelectedItem;
        RefreshGrid();
      }
    }

    /// <summary>
    /// Determines whether the text box passed has an unpaired curly brace in it.
    /// </summary>
    /// <param name="field">The text box field to check for matched braces.  Usually a legend field.</param>
    /// <returns>True if there is an unpaired curly brace is the field.</returns>
    private bool IsInsideBracesAtSelection(TextBox field)
    {
      bool unpairedBrace = false;
      int start = field.SelectionStart;
      int length = field.SelectionLength;
      if (0 <= start)
      {
        // The selection end is checked only when the selection has a length, so an empty selection
        // tests a single position.
        unpairedBrace = IsInsideBracesAt(start, field) || 
          (0 < length && IsInsideBracesAt(start + length, field));
      }

      return unpairedBrace;
    }

    /// <summary>
    /// Determines whether a given position in the given text box is inside a pair of curly braces.
    /// </summary>
    /// <param name="index">The position to test.</param>
    /// <param name="field">The text box.</param>
    /// <returns>If the given index is inside a pair of curly braces.</returns>
    private bool IsInsideBracesAt(int index, TextBox field)
    {
      bool unpaired = false;

      // Substring throws when index is past the end of the text, so callers must pass a position
      // no greater than Text.Length. Only the text after the position is scanned; a '}' that comes
      // before any later '{' means the position sits inside an open brace pair.
      string end = field.Text.Substring(index);
      if (0 < end.Length)
      {
        int nextStart = end.IndexOf("{");
        int nextEnd = end.IndexOf("}");
        // A '{' appears later, so the position is inside a pair only if a '}' comes first, e.g.
        // "a}b{c" from index 0 gives nextEnd 1 < nextStart 3.
        if (0 <= nextStart)
        {
          // There is another start so if there is an end before next start it is unpaired.
          if (0 <= nextEnd && nextEnd < nextStart)
          {
            unpaired = true;
          }
        }
        else
        {
          // There is not another start so if there is an end it is unpaired...
          if (0 <= nextEnd)
          {
            unpaired = true;
          }
        }
      }

      return unpaired;
    }

    private static float TryParseFloat(string value)
    {
      // -1 stands for empty or unparsable text, so callers cannot tell it apart from a parsed -1.
      // Parsing uses the current culture.
      float result = -1;
      if (0 < value.Length)
      {
        try
        {
          result = float.Parse(value);
        }
        catch
        {}
      }

      return result;
    }

    /// <summary>
    /// Attempts to fix an unmatched curly brace by extending to the next start brace or end brace.
    /// </summary>
    /// <param name="field">The text box to check.</param>
    private void SelectBraceBlock(TextBox field)
    {
      int start = field.SelectionStart;
      int length = field.SelectionLength;
      if (0 <= start)
      {
        string fieldText = field.Text;
        string head = fieldText.Substring(0, start);
        string tail = fieldText.Substring(start + length);

        if (0 < tail.Length)
        {
          int currentLine = head.LastIndexOf('\n');
          int searchEnd = head.Length - 1;
          if (0 > currentLine)
          {
            currentLine = 0;
          }

          // This is the count passed to LastIndexOf, measured back from searchEnd to the last
          // newline (or to the start of the text). For example, head "ab\ncd" gives currentLine 2
          // and a count of 3, which covers "\ncd".
          int searchStart = head.Length - currentLine;
          int lastHeadPair = head.LastIndexOf('{', searchEnd, searchStart);
          int lastHeadEnd = head.LastIndexOf('}', searchEnd, searchStart);

          currentLine = tail.IndexOf('\n');
          if (0 > currentLine)
          {
            // With no newline in the tail, the search bound is set one past the tail length, so
            // searchEnd below equals tail.Length and the whole tail is scanned.
            currentLine = tail.Length + 1;
          }

          searchEnd = Math.Max(0, currentLine - 1);
          // firstTail and firstTailEnd are -1 when no brace is found before the newline, and the
          // tests below depend on that.
          int firstTail = tail.IndexOf('{', 0, searchEnd);
          int firstTailEnd = tail.IndexOf('}', 0, searchEnd);

          if (0 <= lastHeadPair)
          {
            // The nearest brace behind the caret is an opening one, so the selection start moves
            // back to it and the selection grows to reach the next closing brace, unless another
            // '{' comes first.
            if (lastHeadEnd < lastHeadPair)
            {
              field.SelectionStart = lastHeadPair;
              if (-1 == firstTail || firstTailEnd < firstTail)
              {
                // For example, head "x{ab" (length 4), no selection, and tail "c}d": start becomes
                // 1, and the length is 4 - 1 + 0 + 1 + 1 = 5, which selects "{abc}".
                field.SelectionLength = head.Length - field.SelectionStart + length + firstTailEnd + 1;
              }
              else
              {
                field.SelectionLength = head.Length - field.SelectionStart + length;
              }
            }
            else
            {
              // The selection start is left where it is here, and only the end is pushed out past
              // the next closing brace.
              if (-1 == firstTail || firstTailEnd < firstTail)
              {
                field.SelectionLength = head.Length - field.SelectionStart + length + firstTailEnd + 1;
              }
            }
          }
          else if ((-1 == lastHeadPair) && (0 <= firstTailEnd))
          {
            // No opening brace lies before the caret on this line, so only the end grows to take
            // in the next '}'.
            field.SelectionLength = head.Length - field.SelectionStart + length + firstTailEnd + 1;
          }
        }
      }
    }

    /// <summary>
    /// Gets called to handle a mouse up event on a text box.
    /// </summary>
    /// <param name="sender">The text box.</param>
    /// <param name="e">Event data</param>
    private void OnFormulaBoxMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (IsInsideBracesAtSelection(deviceLabelText))
      {
        SelectBraceBlock(deviceLabelText);
      }
    }

    /// <summary>
    /// Gets called to handle a key up event on a text box.
    /// </summary>
    /// <param name="sender">The text box.</param>
    /// <param name="e">Event data</param>
    private void OnFormulaBoxKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (IsInsideBracesAtSelection(deviceLabelText))
      {
        SelectBraceBlock(deviceLabelText);
      }
    }

    /// <summary>
    /// Gets called to handle a key down event on a text box.
    /// </summary>
    /// <param name="sender">The text box.</param>
    /// <param name="e">Event data</param>
    private void OnFormulaBoxKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (0 < deviceLabelText.SelectionLength)
      {
        switch (e.KeyCode)
        {
        case Keys.Left:

          // The key is consumed so Left collapses the brace block without moving the caret again.
          // Right first moves the caret to the end of the selection.
          e.Handled = true;
          deviceLabelText.SelectionLength = 0;
          break;
        case Keys.Right:

          deviceLabelText.SelectionStart = (deviceLabelText.SelectionStart + deviceLabelText.SelectionLength);
          e.Handled = true;
          deviceLabelText.SelectionLength = 0;
          break;
        default: // Ignore all other keys...
          break;
        }
      }

      // After a key changes the caret, an unmatched brace at the selection widens it to the whole
      // brace block.
      if (IsInsideBracesAtSelection(deviceLabelText))
      {
        SelectBraceBlock(deviceLabelText);
      }
    }

    /// <summary>
    /// Gets called when the font edit button is clicked.  Edits the font of the selected element
    /// or, if no element is selected, the title font of the graph.
    /// </summary>
    /// <param name="sender">The edit button.</param>
    /// <param name="e">Event data.</param>
    private void OnChooseFontClick(object sender, System.EventArgs e)
    {
      // With no node, or with the top node, the font edited is the graph title font.
      if (CurrentNode != null && m_TopNode != CurrentNode)
      {
        CGraphElementProperties scps = GetPropertiesForNode(CurrentNode, true);
        fontDialog.Font = scps.GetFont();
        // A size of 0 leaves the font dialog's size range unlimited.
        fontDialog.MinSize = 0;
        fontDialog.MaxSize = 0;
        if (DialogResult.OK == fontDialog.ShowDialog(this))
        {
          scps.SetFont(fontDialog.Font);
        }
      }
      else
      {
        fontDialog.Font = m_Properties.GetTitleFont();
        fontDialog.MinSize = 0;
        fontDialog.MaxSize = 0;
        if (DialogResult.OK == fontDialog.ShowDialog(this))
        {
          m_Properties.SetTitleFont(fontDialog.Font);
        }
      }
    }

    /// <summary>
    /// Gets fired when a control is entered.  Sets the control's accessible description for the
    /// selected tab and shows it as the status text.
    /// </summary>
    /// <param name="sender">The control being entered.</param>
    /// <param name="e">Event data.</param>
    private void OnControlEnterUpdateStatus(object sender, System.EventArgs e)
    {
      Control control = sender as Control;
      if (null != control && null != m_StaticCallbacks)
      {
        string tabKey = null;
        switch (mainTabControl.SelectedIndex)
        {
        case 0:
          tabKey = "StarV_PO_Tab_General";
          break;
        case 1:
          tabKey = "StarV_PO_Tab_Axis";
          break;
        case 2:
          tabKey = "StarV_PO_Tab_Grid";
          break;
        case 3:
          tabKey = "StarV_PO_Tab_Legend";
          break;
        case 4:
          tabKey = "StarV_PO_Tab_Devices";
          break;
        }

        // Only the five known tabs rebuild the description; any other index shows the control's
        // existing description.
        if (null != tabKey)
        {
          string tabName = ResourceText.GetText(tabKey);
          control.AccessibleDescription = SetButtonAccessibleDescription(control,
            string.Format(ResourceText.GetText("StarV_PO_DefaultBtn_Description"), tabName),
            string.Format(ResourceText.GetText("StarV_PO_ApplyBtn_Description"), tabName),
            string.Format(ResourceText.GetText("StarV_PO_OKBtn_Description"), tabName),
            string.Format(ResourceText.GetText("StarV_PO_CancelBtn_Description"), tabName));
        }

        string sStatusText = control.AccessibleDescription;
        m_StaticCallbacks.UpdateStatusText(sStatusText);
      }
    }

    /// <summary>
    /// Gets fired when a control is left.  Clears the status text.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnControlLeaveClearStatus(object sender, System.EventArgs e)
    {
      if (null != m_StaticCallbacks)
      {
        m_StaticCallbacks.UpdateStatusText(string.Empty);
      }
    }

    /// <summary>
    /// Gets fired when a tab of the tab control is selected.  Shows the tab's description as
    /// the status text.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnTabSelectedUpdateStatus(object sender, System.EventArgs e)
    {
      if (sender is TabControl tabControl)
      {
        if (null != tabControl.SelectedTab)
        {
          if (null != m_StaticCallbacks)
          {
            string sStatusText = tabControl.SelectedTab.AccessibleDescription;
            m_StaticCallbacks.UpdateStatusText(sStatusText);
          }
        }
      }
    }

    /// <summary>
    /// Gets fired when the user hits the help button.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="hlpevent">Event data.</param>
    private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      hlpevent.Handled = true;
      if (m_StaticCallbacks != null  && null != mainTabControl.SelectedTab)
      {
        // On the general tab, help is taken from the visible device subtab's Tag, and it is used
        // only when that Tag is an int.
        if (mainTabControl.SelectedTab == generalTab && 
            deviceTabs.Visible && null != deviceTabs.SelectedTab)
        {
          if (deviceTabs.SelectedTab.Tag is int)
          {
            m_StaticCallbacks.OnCommandHelp((uint) (int) deviceTabs.SelectedTab.Tag);
          }
        }
        else
        {
          if (mainTabControl.SelectedTab.Tag is int)
          {
            m_StaticCallbacks.OnCommandHelp((uint) (int) mainTabControl.SelectedTab.Tag);
          }
        }
      }
    }

    /// <summary>
    /// Gets fired when the shift factor is validated.  The shift factor must be in the range
    /// 0.01 to 200; otherwise the focus stays on the field.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">Event data.</param>
    private void ValidateShiftFactorInput(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Both ends of the range are inclusive, so 0.01 and 200 are accepted. Cancelling keeps the
      // focus on the field.
      e.Cancel = !(ValidateRangeInput(iconErrorProvider, revisionText, 0.01f, 200.0f, ResourceText.GetText("Shift_Factor1")));
    }

    /**
     * Message Reporting
     */

    /// <summary>
    /// Determines whether the passed value in the given range is invalid and report the
    /// error to the error provider.
    /// </summary>
    /// <param name="errorProvider">The error provider.</param>
    /// <param name="valueToCheck">The value's text box.</param>
    /// <param name="min">The minimum value inclusive.</param>
    /// <param name="max">The maximum value inclusive.</param>
    /// <param name="valueText">The name of the value that is being tested.</param>
    /// <returns>True if the value is okay.</returns>
    private bool ValidateRangeInput(ErrorProvider errorProvider, TextBox valueToCheck, float
                                    min, float max, string valueText)
    {
      bool pass = true;

      // Check for empty field...
      if (0 == valueToCheck.Text.Length)
      {
        // An error set here is not cleared when validation passes.
        errorProvider.SetError(valueToCheck, string.Format(ResourceText.GetText("A_value_is_required_for"), valueText));
        pass = false;
      }
      else
      {
        try
        {
          // Convert the text value to a number...
          float value = float.Parse(valueToCheck.Text);
          if (!CMathLib.ValueInRange(value, min, max))
          {
            errorProvider.SetError(valueToCheck, string.Format(ResourceText.GetText("The_must_be_in_the_range_to"), valueText, min, max));
            pass = false;
          }
        }
        catch
        {
          errorProvider.SetError(valueToCheck, string.Format(ResourceText.GetText("The_is_not_a_valid_number"), valueText));
          pass = false;
        }
      }

      return pass;
    }

    #endregion // Property and Edit Toolbar Event Handlers

    #region Plot Options Event Handlers

    /// <summary>
    /// Draws an item of the device color list: the color's index and a sample of the
    /// device color.
    /// </summary>
    /// <param name="sender">The list box that is sending the event.</param>
    /// <param name="e">Event data.</param>
    private void DrawDeviceColorItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      if (sender is ListBox listBox)
      {
        if (null != m_DeviceColorOrder && 0 <= e.Index && e.Index < m_DeviceColorOrder.Length)
        {
          Rectangle itemRect = e.Bounds;
          if (listBox.Enabled)
          {
            e.Graphics.FillRectangle(ControlLightBrush, itemRect);
            // 70% of the width is left for the color sample and the rest shows the 1-based index;
            // for example, a width of 100 gives a sample 70 wide and an index area of 28 that
            // starts at x + 72.
            int indexWidth = (int) System.Math.Round(itemRect.Width * 0.7f);
            RectangleF indexRect = new RectangleF(itemRect.Left + indexWidth + 2, itemRect.Y, itemRect.Width - indexWidth - 2, itemRect.Height);
            itemRect.Width = indexWidth;
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            if (m_SelectedDeviceColorIndex == e.Index)
            {
              e.Graphics.FillRectangle(CaptionBrush, indexRect);
              e.Graphics.DrawString((e.Index + 1).ToString(), this.Font, ControlLightBrush, indexRect, format);
            }
            else
            {
              e.Graphics.DrawString((e.Index + 1).ToString(), this.Font, ControlTextBrush, indexRect, format);
            }

            itemRect.Inflate(-3, -3);

            Matrix mOld, mAdjust;
            // The sample is drawn only for a selected device node. The graphics are scaled by
            // DefaultGap and the rectangle divided by it, so the pen width is scaled too; the old
            // transform is put back afterwards.
            if (null != CurrentNode && m_TopNode != CurrentNode)
            {
              // Set the transform matrix to unzoom the points.
              mOld = e.Graphics.Transform;
              mAdjust = new Matrix();
              mAdjust.Scale(DefaultGap, DefaultGap);
              e.Graphics.Transform = mAdjust;

              Rectangle geom = Rectangle.Round(new RectangleF(itemRect.X / DefaultGap, 
                itemRect.Y / DefaultGap, itemRect.Width / DefaultGap, 
                itemRect.Height / DefaultGap));
              CGraphElementProperties scps = GetPropertiesForNode(CurrentNode, true);
              if (scps.m_IsFilledShape)
              {
                e.Graphics.FillRectangle(m_DeviceColorOrder[e.Index].m_FillBrushProperties.Brush, geom);
                e.Graphics.DrawRectangle(m_DeviceColorOrder[e.Index].m_LinePenProperties.Pen, geom);
              }
              else
              {
                float y = geom.Top + geom.Height/2.0f;
                e.Graphics.DrawLine(m_DeviceColorOrder[e.Index].m_LinePenProperties.Pen, 
                  geom.Left + 2, y, geom.Right - 2, y);
              }

              // Restore the saved transform matrix...
              e.Graphics.Transform = mOld;
            }
          }
          else
          {
            e.Graphics.FillRectangle(ControlBrush, itemRect);
          }
        }
      }
    }

    /// <summary>
    /// Gets fired when the mouse goes up in the device color list.
    /// </summary>
    /// <param name="sender">The list sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnDeviceColorIndexMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (m_SelectedDeviceColorIndex != patternListBox.SelectedIndex)
      {
        m_SelectedDeviceColorIndex = patternListBox.SelectedIndex;
        CGraphElementProperties scps = GetPropertiesForNode(CurrentNode, true);
        // A mouse click writes the color only when there is no graph. The SelectedIndexChanged
        // handler below writes it in every case, and the guard on index equality keeps the two
        // from doing the work twice.
        if (null == m_Graph)
        {
          scps.ElementColor(m_SelectedDeviceColorIndex);
        }
        LoadElementProperties(scps);
        UpdateFillBrush();
        UpdateLinePen();
        patternListBox.Invalidate();
      }
    }

    /// <summary>
    /// Gets fired when the selected color of the device color list changes.
    /// </summary>
    /// <param name="sender">The list sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnDeviceColorIndexChanged(object sender, System.EventArgs e)
    {
      if (m_SelectedDeviceColorIndex != patternListBox.SelectedIndex)
      {
        m_SelectedDeviceColorIndex = patternListBox.SelectedIndex;
        CGraphElementProperties scps = GetPropertiesForNode(CurrentNode, true);
        scps.ElementColor(m_SelectedDeviceColorIndex);
        LoadElementProperties(scps);
        UpdateFillBrush();
        UpdateLinePen();
        patternListBox.Invalidate();
      }
    }

    #endregion // Plot Options Event Handlers

    #region Name Event Handlers

    /// <summary>
    /// Gets fired when the properties dialog is validated.  Saves the dialog's position in the
    /// default properties.
    /// </summary>
    /// <param name="sender">The object sending the event.</param>
    /// <param name="e">Event data.</param>
    private void SavePlotOptionsPosition(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // The position is saved in the shared static defaults, not in this dialog's properties.
      if (CTCCGraph.defaultGraphProperties != null)
      {
        CTCCGraph.defaultGraphProperties.m_PlotOptionsPosition = Location;
      }
    }

    /// <summary>
    /// Gets fired when the element option check box is toggled.  Saves the option in the
    /// properties of the selected element.
    /// </summary>
    /// <param name="sender">The check box sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnElementOptionToggled(object sender, System.EventArgs e)
    {
      if ((CurrentNode != null) && (m_TopNode != CurrentNode))
      {
        CGraphElementProperties scps = GetPropertiesForNode(CurrentNode, true);
        scps.SetCurrentMaskEnabled(checkBoxPlotOptionsViewCurveWithCurrentMask.Checked);
        LoadElementProperties(scps);
        UpdateFillBrush();
        UpdateLinePen();
      }
    }

    #endregion // Name Event Handlers

    #region Text Box Validation Event Handlers

    private void OnPlaceholderChanged(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// Gets fired when the text box for the name is validated.  The name is trimmed and
    /// must not be empty.
    /// </summary>
    /// <param name="sender">The textbox sending the event.</param>
    /// <param name="e">Event data.</param>
    private void ValidateNameNotEmpty(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // The trimmed text is written back before the empty check, so a name made only of spaces is
      // rejected.
      starNameText.Text = starNameText.Text.Trim();
      if (0 == starNameText.Text.Length)
      {
        iconErrorProvider.SetError(starNameText, ResourceText.GetText("The_name_cannot_be_empty"));
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Shows the dependent controls when the first option is checked.
    /// </summary>
    /// <param name="sender">The check box sending the event.</param>
    /// <param name="e">Event data.</param>
    private void OnSubPanelToggled(object sender, System.EventArgs e)
    {
      secondOptionCheck.Visible = firstOptionCheck.Checked;
      labelCompleteCurveGroupCount.Visible = firstOptionCheck.Checked;
      // The third box is shown only when both the first and the second options are checked.
      limitCheckBox.Visible = (firstOptionCheck.Checked && secondOptionCheck.Checked);
    }

    #endregion // Text Box Validation Event Handlers

    #region Axis Font and Label Edit Event Handlers

    /// <summary>
    /// Gets fired when the curve label edit button is pressed.  Opens the label editor for the
    /// label of the selected element.
    /// </summary>
    /// <param name="sender">The edit button for the curve label.</param>
    /// <param name="e">Event data.</param>
    private void OnEditLabelClick(object sender, System.EventArgs e)
    {
      CGraphLabelEditor dialog = new CGraphLabelEditor();
      if (m_Graph != null)
      {
        dialog.SetGraph(m_Graph);
      }
      else
      {
        dialog.SetCallbacks(m_StaticCallbacks);
      }
      dialog.SetProperties(GetPropertiesForNode(CurrentNode, true)); 
      dialog.SetLines(deviceLabelText.Lines);
      if (DialogResult.OK == dialog.ShowDialog(this))
      {
        deviceLabelText.Lines = dialog.GetLines();
      }
      // A modal form is not disposed on close, so it is disposed here.
      dialog.Dispose();
    }

    /// <summary>
    /// Draws an item of the fill pattern combo box: "Various" for no selection, otherwise a
    /// sample of the hatch pattern.
    /// </summary>
    /// <param name="sender">The combo box.</param>
    /// <param name="e">Event data.</param>
    private void DrawComboItem(object sender, DrawItemEventArgs e)
    {
      if (sender is ComboBox comboBox
        && comboBox.Enabled && null != comboBox.Items)
      {
        // If this is the "multiple device types" case, draw the "Various" string...
        if (0 > e.Index)
        {
          Rectangle itemRect = e.Bounds;
          e.Graphics.FillRectangle(ControlLightBrush, itemRect);
          e.Graphics.DrawString(ResourceText.GetText("Various"), comboBox.Font, ControlTextBrush, 
            itemRect.Left, itemRect.Top);
        }
        else
        {
          if (e.Index < comboBox.Items.Count)
          {
            // Grab control geometry...
            Rectangle itemRect = e.Bounds;

            // Figure colors needed to draw the hatching...
            Color hatchColor = System.Drawing.Color.Black;
            Color backColor = System.Drawing.Color.White;

            System.Drawing.Brush brush = null;

            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
              hatchColor = Color.White;
              backColor = Color.FromKnownColor(System.Drawing.KnownColor.ActiveCaption);
            }

            // Do the same stuff as in the hatch patterns dialog for building the brush...
            if (e.Index == 0)
            {
              // Item 0 is drawn solid; the other items are parsed from their text into a hatch
              // style.
              brush = new SolidBrush(backColor);
            }
            else
            {
              brush = new HatchBrush(ParseHatchStyle(comboBox.Items[e.Index].ToString()), hatchColor, backColor);
            }

            // Fill the item...
            e.Graphics.FillRectangle(brush, itemRect);
          }
        }
      }
    }

    #endregion // Axis Font and Label Edit Event Handlers

    #region Commands Toolbar Event Handlers

    private void OnSecondaryFactorChanged(object sender, System.EventArgs e)
    {
      UpdateSecondaryFactorText();
    }

    private void OnPrimaryFactorChanged(object sender, System.EventArgs e)
    {
      UpdatePrimaryFactorText();
    }

    /// <summary>
    /// Shows the value for the selected device on the left side.  A user defined value can be
    /// edited; other values are read only.
    /// </summary>
    private void UpdatePrimaryFactorText()
    {
      selectedDeviceName = leftComboBox.Text;
      // A user-defined entry can be edited and forces the override on. It leaves the override box
      // disabled until another entry turns it back on.
      if (selectedDeviceName.Equals(CTCCGraph.userDefinedLabel))
      {
        scaleTextBox.ReadOnly = false;
        overrideCheckBox.Checked = true;
        overrideCheckBox.Enabled = false;
        scaleTextBox.Text = ValueFormatter.Format(leftValue);
        return;
      }

      // Known devices show the value from styleMap, and styleMap must hold a boxed float or the
      // cast throws. Other entries fall back to leftValue.
      if (styleMap.Contains(selectedDeviceName))
      {
        scaleTextBox.Text = ValueFormatter.Format((float) styleMap[selectedDeviceName]);
      }
      else
      {
        scaleTextBox.Text = ValueFormatter.Format(leftValue);
      }
      scaleTextBox.ReadOnly = true;
      overrideCheckBox.Enabled = true;
    }

    /// <summary>
    /// Shows the value for the selected device on the right side, when it is shown.  A user
    /// defined value can be edited; other values are read only.
    /// </summary>
    private void UpdateSecondaryFactorText()
    {
      // Nothing changes while the right side is hidden, so the right controls keep their last
      // values.
      if (showGridCheck.Checked)
      {
        if (rightComboBox.Text.Equals(CTCCGraph.userDefinedLabel))
        {
          offsetTextBox.ReadOnly = false;
          gridOptionCheck.Checked = true;
          gridOptionCheck.Enabled = false;
          offsetTextBox.Text = ValueFormatter.Format(rightValue);
          return;
        }

        if (styleMap.Contains(rightComboBox.Text))
        {
          offsetTextBox.Text = ValueFormatter.Format((float) styleMap[rightComboBox.Text]);
        }
        else
        {
          offsetTextBox.Text = ValueFormatter.Format(rightValue);
        }
        offsetTextBox.ReadOnly = true;
        gridOptionCheck.Enabled = true;
      }
    }

    /// <summary>
    /// Shows the transformer options for the given properties: the protection side and the
    /// fault side.  The options are hidden when there is no protection side.
    /// </summary>
    /// <param name="Properties">The element properties.</param>
    /// <param name="FaultSide">The fault side.</param>
    /// <param name="ProtectionSide">The protection side.</param>
    protected void UpdateTransformerOptions(CGraphElementProperties Properties, object FaultSide, object ProtectionSide)
    {
      if (ProtectionSide != null)
      {
        // The loading flag is raised so the radio and combo changes below are seen as loading
        // rather than as user edits, and the earlier value is restored at the end.
        bool wasLoading = isLoadingProperties;
        isLoadingProperties = true;
        transformerOptionsGroup.Visible = true;
        if (m_Graph is AutoStarTCCGraph)
        {
          primaryRadio.Enabled = false;
          secondaryRadio.Enabled = false;
          tertiaryRadio.Enabled = false;
        }

        sideComboBox.Items.Clear();
        sideComboBox.Items.Add(TransformerDamageSide.Primary);
        sideComboBox.Items.Add(TransformerDamageSide.Secondary);
        sideComboBox.Items.Add(TransformerDamageSide.Tertiary);
        if (Properties.m_ElementType == typeof(CTransformer3w))
        {
          tertiaryRadio.Visible = true;
          if (IsControllerReady() && !(m_Graph is AutoStarTCCGraph))
          {
            sideComboBox.Enabled = true;
          }
          sideComboBox.DropDownStyle = ComboBoxStyle.DropDown;
        }
        else
        {
          tertiaryRadio.Visible = false;
          sideComboBox.Enabled = false;
          sideComboBox.DropDownStyle = ComboBoxStyle.Simple;
        }

        // The protection side is taken out of the list, so the fault side can only be one of the
        // other sides. If the fault side equals the protection side, it is not in the list and the
        // combo box selects nothing.
        sideComboBox.Items.Remove(ProtectionSide);
        sideComboBox.SelectedItem = FaultSide;
        // Unboxing throws unless ProtectionSide is a boxed TransformerDamageSide.
        switch ((TransformerDamageSide) ProtectionSide)
        {
        case TransformerDamageSide.Primary:
          primaryRadio.Checked = true;
          break;
        case TransformerDamageSide.Secondary:
          secondaryRadio.Checked = true;
          break;
        case TransformerDamageSide.Tertiary:
          tertiaryRadio.Checked = true;
          break;
        }
        isLoadingProperties = wasLoading;
        return;
      }

      // With no protection side, the group is hidden and its controls are left as they were.
      transformerOptionsGroup.Visible = false;
    }

    #endregion // Commands Toolbar Event Handlers
  }
}
